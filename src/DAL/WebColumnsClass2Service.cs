using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class WebColumnsClass2Service
    {
        public static Model.WebColumnsClass2 Get_1(int webColumnsClass1_ValueNum, int valueNum, string fields) { throw new NotImplementedException(); }
        public static Model.WebColumnsClass2 Get_9(int webColumnsClass2_ID, string fields) { throw new NotImplementedException(); }
    }
}
