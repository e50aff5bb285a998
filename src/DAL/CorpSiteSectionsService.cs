using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpSiteSectionsService
    {
        public static DataSet GetList_2(int userInfo_ID, int languageVersion, string fields) { throw new NotImplementedException(); }
    }
}
