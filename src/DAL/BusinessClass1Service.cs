using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class BusinessClass1Service
    {
        public static DataSet GetList_1() { throw new NotImplementedException(); }
        public static Model.BusinessClass1 Get_1(int businessClass1_ID) { throw new NotImplementedException(); }
        public static Model.BusinessClass1 Get_2(int businessClass1_ID) { throw new NotImplementedException(); }
        public static Model.BusinessClass1 Get_9(int businessClass1_ID, string fields) { throw new NotImplementedException(); }
    }
}
