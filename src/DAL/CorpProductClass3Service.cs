using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpProductClass3Service
    {
        public static DataSet GetList_1(int corpProductClass2_ID, int userInfo_ID) { throw new NotImplementedException(); }
        public static Model.CorpProductClass3 Get_1(int corpProductClass3_ID, int userInfo_ID) { throw new NotImplementedException(); }
    }
}
