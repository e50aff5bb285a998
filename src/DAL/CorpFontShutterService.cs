using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpFontShutterService
    {
        public static DataSet GetList_1(int corpFontShutterClass1_ValueNum, int userInfo_ID, int languageVersion) { throw new NotImplementedException(); }
    }
}
