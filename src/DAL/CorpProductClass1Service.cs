using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpProductClass1Service
    {
        public static DataSet GetList_1(int userInfo_ID, int languageVersion) { throw new NotImplementedException(); }
        public static DataSet GetList_9(int userInfo_ID, int languageVersion, string fields) { throw new NotImplementedException(); }
        public static Hashtable Get_0(int corpProductClass1_ID, int userInfo_ID) { throw new NotImplementedException(); }
        public static Model.CorpProductClass1 Get_1(int corpProductClass1_ID, int userInfo_ID) { throw new NotImplementedException(); }
    }
}
