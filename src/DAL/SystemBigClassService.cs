using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class SystemBigClassService
    {
        public static DataSet GetList_1(string bigClassName) { throw new NotImplementedException(); }
        public static DataSet GetSystemBigClassName(string bigClassName) { throw new NotImplementedException(); }
    }
}
