using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpProductStatusService
    {
        public static Model.CorpProductStatus Get_1(int corpProductStatus_ID, int languageVersion, int userInfo_ID) { throw new NotImplementedException(); }
    }
}
