using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class AdsColumnsInfoService
    {
        public static DataSet GetList_2(int adsColumnsClass2_ID, int topNum, string fields) { throw new NotImplementedException(); }
        public static DataSet GetList_7(int adsColumnsClass2_ID, string fields) { throw new NotImplementedException(); }
    }
}
