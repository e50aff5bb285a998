using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class BusinessClass2Service
    {
        public static DataSet GetList_1(int businessClass1_ID) { throw new NotImplementedException(); }
        public static DataSet GetList_2(int businessClass1_ID, int topCount) { throw new NotImplementedException(); }
        public static Model.BusinessClass2 Get_1(int businessClass2_ID) { throw new NotImplementedException(); }
        public static Model.BusinessClass2 Get_2(int businessClass2_ID) { throw new NotImplementedException(); }
        public static Model.BusinessClass2 Get_9(int businessClass2_ID, string fields) { throw new NotImplementedException(); }
    }
}
