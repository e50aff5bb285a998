using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class WebBusinessClass4Service
    {
        public static DataSet GetList_1(int webBusinessClass3_ID) { throw new NotImplementedException(); }
    }
}
