/*
 * Looks up an employee by user name and password as stored; both queries compare the given
 * password to the column directly, without hashing it here.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class EmployeeService
    {
        /// <summary>用户名与库中所存密码（其他系统传来的即为所存值）</summary>
        public static Model.Employee Get_1(string userName, string password)
        {
            // Only id is selected, so the entity carries just its ID, and a wrong pair leaves ID
            // at 0.
            return DbHelper.Get<Model.Employee>("SELECT id FROM Employee WHERE UserName=@UserName AND Password=@Password",
                DbHelper.P("@UserName", userName), DbHelper.P("@Password", password));
        }

        /// <summary>登录：用户名与 MD5 密码</summary>
        public static Model.Employee Get_9(string userName, string md5Password, string fields)
        {
            // md5Password is matched as given, so the caller must hash it to the form that is
            // stored.
            return DbHelper.Get<Model.Employee>("SELECT " + fields + " FROM Employee WHERE UserName=@UserName AND Password=@Password",
                DbHelper.P("@UserName", userName), DbHelper.P("@Password", md5Password));
        }
    }
}
