using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpSingleClassPageService
    {
        public static DataSet GetList_1(int languageVersion, int valueNum, int userInfo_ID) { throw new NotImplementedException(); }
    }
}
