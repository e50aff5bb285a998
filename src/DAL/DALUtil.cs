using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class DALUtil
    {
        public static string ConvertToString(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        public static SqlParameter MakeInParam(string paramName, SqlDbType dbType, int size, object value)
        {
            SqlParameter p = new SqlParameter(paramName, dbType, size);
            p.Direction = ParameterDirection.Input;
            p.Value = value ?? DBNull.Value;
            return p;
        }

        /// <summary>
        /// 会员网站列表的条件：UserInfo_ID、LanguageVersion 必有；其余编号列大于 0 时相等；Title 模糊查找
        /// </summary>
        public static string Where(Hashtable where, List<SqlParameter> parms)
        {
            string sql = " WHERE UserInfo_ID=@UserInfo_ID AND LanguageVersion=@LanguageVersion";
            foreach (DictionaryEntry de in where)
            {
                string key = de.Key.ToString();
                string value = ConvertToString(de.Value).Trim();
                int id;
                if (key == "UserInfo_ID" || key == "LanguageVersion")
                {
                    parms.Add(DbHelper.P("@" + key, Convert.ToInt32(de.Value)));
                }
                else if (key == "Title")
                {
                    if (value != "")
                    {
                        sql += " AND Title ILIKE @Title";
                        parms.Add(DbHelper.P("@Title", "%" + value + "%"));
                    }
                }
                else if (int.TryParse(value, out id) && id > 0)
                {
                    sql += " AND " + key + "=@" + key;
                    parms.Add(DbHelper.P("@" + key, id));
                }
            }
            return sql;
        }
    }
}
