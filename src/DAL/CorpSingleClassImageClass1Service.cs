using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpSingleClassImageClass1Service
    {
        public static Model.CorpSingleClassImageClass1 Get_9(int corpSingleClassImageClass1_ValueNum, int languageVersion, int userInfo_ID, string fields) { throw new NotImplementedException(); }
    }
}
