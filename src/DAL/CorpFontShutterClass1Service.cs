using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpFontShutterClass1Service
    {
        public static Model.CorpFontShutterClass1 Get_1(int corpFontShutterClass1_ValueNum, int userInfo_ID, int languageVersion) { throw new NotImplementedException(); }
    }
}
