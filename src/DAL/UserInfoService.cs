/*
 * Reads member rows and per-member settings, and inserts members through Add. Single-row reads
 * funnel into Get_98 (by user name) or Get_99 (by id), and the other Get_ methods fix which
 * columns those read. GetHideValue gathers a member's hidden field values for one table into a
 * map. The two Get...Value methods read one integer setting by name for a member.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class UserInfoService
    {
        public static int Add(SqlParameter[] parms)
        {
            return DbHelper.Insert("UserInfo", parms);
        }

        /// <summary>会员在某表隐藏的字段（字段名 → 值）</summary>
        public static Hashtable GetHideValue(string tableName, int userInfo_ID)
        {
            // Keys ignore case, so a lookup of "Phone" finds a row stored as "PHONE". A later row
            // with the same field name overwrites an earlier one.
            Hashtable ht = new Hashtable(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow dr in DbHelper.Query("SELECT FieldName, Value FROM UserHideValue WHERE TableName=@TableName AND UserInfo_ID=@UserInfo_ID",
                DbHelper.P("@TableName", tableName), DbHelper.P("@UserInfo_ID", userInfo_ID)).Tables[0].Rows)
            {
                // Values are kept as the raw column objects, so a null column is stored as DBNull.
                ht[dr["FieldName"].ToString()] = dr["Value"];
            }
            return ht;
        }

        /// <summary>会员前台设置值（如 CorpProduct_PageSize），未设置为 0</summary>
        public static int GetUserFrontFunctionSet(string functionName, int userInfo_ID)
        {
            // The selected Value reaches the caller as an int through DbHelper.Count.
            return DbHelper.Count("SELECT Value FROM UserFrontFunctionSet WHERE FunctionName=@FunctionName AND UserInfo_ID=@UserInfo_ID",
                DbHelper.P("@FunctionName", functionName), DbHelper.P("@UserInfo_ID", userInfo_ID));
        }

        /// <summary>会员功能开关值（如 UserInfo_CartOpenStatus），未设置为 0</summary>
        public static int GetUserFunctionValue(string functionName, int userInfo_ID)
        {
            return DbHelper.Count("SELECT Value FROM UserFunction WHERE FunctionName=@FunctionName AND UserInfo_ID=@UserInfo_ID",
                DbHelper.P("@FunctionName", functionName), DbHelper.P("@UserInfo_ID", userInfo_ID));
        }

        /// <summary>按二级域名（用户名）取会员</summary>
        public static Model.UserInfo Get_2(string userInfoSubName)
        {
            return Get_98(userInfoSubName, "*");
        }
        public static Model.UserInfo Get_3(int userInfo_ID)
        {
            // Reads only the id and DefaultPageHtmlCode columns.
            return Get_99(userInfo_ID, "id,DefaultPageHtmlCode");
        }

        /// <summary>登录：用户名与 MD5 密码</summary>
        public static Model.UserInfo Get_5(string userName, string md5Password)
        {
            // Compares the stored Password with the value given for exact equality, so the caller
            // hashes the password first.
            return DbHelper.Get<Model.UserInfo>("SELECT * FROM UserInfo WHERE UserName=@UserName AND Password=@Password",
                DbHelper.P("@UserName", userName), DbHelper.P("@Password", md5Password));
        }

        public static Model.UserInfo Get_8(int userInfo_ID)
        {
            return Get_99(userInfo_ID, "*");
        }
        public static Model.UserInfo Get_9(int userInfo_ID)
        {
            return Get_99(userInfo_ID, "*");
        }

        public static Model.UserInfo Get_98(string userName, string fields)
        {
            // fields is placed into the SELECT text as given; Get_2 passes "*".
            return DbHelper.Get<Model.UserInfo>("SELECT " + fields + " FROM UserInfo WHERE UserName=@UserName", DbHelper.P("@UserName", userName));
        }

        public static Model.UserInfo Get_99(int userInfo_ID, string fields)
        {
            // fields is placed into the SELECT text as given, as it is in Get_98.
            return DbHelper.Get<Model.UserInfo>("SELECT " + fields + " FROM UserInfo WHERE id=@id", DbHelper.P("@id", userInfo_ID));
        }
    }
}
