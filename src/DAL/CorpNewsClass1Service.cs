using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpNewsClass1Service
    {
        public static Model.CorpNewsClass1 Get_1(int corpNewsClass1_ID, int userInfo_ID) { throw new NotImplementedException(); }
        public static Model.CorpNewsClass1 Get_9(int corpNewsClass1_ID, int userInfo_ID, string fields) { throw new NotImplementedException(); }
    }
}
