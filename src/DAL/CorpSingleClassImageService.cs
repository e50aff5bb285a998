using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpSingleClassImageService
    {
        public static DataSet GetList_2(int languageVersion, int corpSingleClassImageClass1_ValueNum, int userInfo_ID, int topCount) { throw new NotImplementedException(); }
        public static Model.CorpSingleClassImage Get_1(int id, int languageVersion, int userInfo_ID) { throw new NotImplementedException(); }
    }
}
