using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class WebColumnsInfoService
    {
        public static DataSet GetList_1(int webColumnsClass2_ID, int topCount) { throw new NotImplementedException(); }
        public static DataSet GetList_2(int webColumnsClass2_ID, int topCount, string fields) { throw new NotImplementedException(); }
        public static DataSet GetList_3(int webColumnsClass2_ID, int businessClass1_ID, int topCount, string fields) { throw new NotImplementedException(); }
        public static DataSet GetList_6(int webColumnsClass2_ID) { throw new NotImplementedException(); }
        public static DataSet GetList_7(int webColumnsClass2_ID, string fields) { throw new NotImplementedException(); }
        public static DataSet GetList_8(int webColumnsClass2_ID, int businessClass1_ID, string fields) { throw new NotImplementedException(); }
        public static Model.WebColumnsInfo Get_8(int webColumnsClass2Image_ID, int businessClass1_ID, string fields) { throw new NotImplementedException(); }
        public static Model.WebColumnsInfo Get_9(int webColumnsInfo_ID, string fields) { throw new NotImplementedException(); }
    }
}
