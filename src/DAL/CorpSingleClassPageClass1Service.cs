using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpSingleClassPageClass1Service
    {
        public static Model.CorpSingleClassPageClass1 Get_9(int valueNum, int languageVersion, int userInfo_ID, string fields) { throw new NotImplementedException(); }
    }
}
