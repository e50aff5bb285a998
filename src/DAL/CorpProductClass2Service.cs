using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpProductClass2Service
    {
        public static DataSet GetList_1(int corpProductClass1_ID, int userInfo_ID) { throw new NotImplementedException(); }
        public static Model.CorpProductClass2 Get_1(int corpProductClass2_ID, int userInfo_ID) { throw new NotImplementedException(); }
        public static Model.CorpProductClass2 Get_9(int corpProductClass2_ID, int userInfo_ID, string fields) { throw new NotImplementedException(); }
    }
}
