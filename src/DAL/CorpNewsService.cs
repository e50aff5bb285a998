using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpNewsService
    {
        public static Model.CorpNews Get_1(int id, int userInfo_ID) { throw new NotImplementedException(); }
    }
}
