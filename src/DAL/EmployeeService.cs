using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class EmployeeService
    {
        public static Model.Employee Get_1(string userName, string password) { throw new NotImplementedException(); }
        public static Model.Employee Get_9(string userName, string md5Password, string fields) { throw new NotImplementedException(); }
    }
}
