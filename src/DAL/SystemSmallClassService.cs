using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class SystemSmallClassService
    {
        public static string GetSmallName(string bigClassName, string valueNum) { throw new NotImplementedException(); }
        public static object Get_1(string bigClassName, int valueNum) { throw new NotImplementedException(); }
        public static string Get_11(string bigClassName, int valueNum) { throw new NotImplementedException(); }
        public static string Get_2(string bigClassName, string valueNum) { throw new NotImplementedException(); }
    }
}
