using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class WebBusinessClass2Service
    {
        public static DataSet GetList_1(int webBusinessClass1_ID) { throw new NotImplementedException(); }
    }
}
