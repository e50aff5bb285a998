/*
 * Helpers shared by the list services: value-to-string conversion, splitting dash-separated serial
 * numbers and building input parameters. Page and Count build one WHERE clause and parameter list
 * with Where and hand both to DbHelper, so a page and its total see the same rows.
 */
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
            // Null and DBNull both become "", so later code can Trim and compare without null
            // checks.
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        /// <summary>查询编号 "a-b-c-…" 的前 count 段，不是整数的段为 0；缺的段为 0，缺的末段为 last</summary>
        internal static int[] SerialNumber(string serialNumber, int count, int last = 0)
        {
            // A null input is treated as "", which splits into a single empty segment.
            string[] s = (serialNumber ?? "").Split('-');
            int[] n = new int[count];
            // With count 3 and last 7, "12-5" fills n[0] and n[1] from the two segments and sets
            // n[2] to 7; segments beyond count are ignored and a missing middle segment is 0.
            for (int i = 0; i < count; i++) n[i] = i < s.Length ? Common.Util.ConvertToInt(s[i]) : i == count - 1 ? last : 0;
            return n;
        }

        public static SqlParameter MakeInParam(string paramName, SqlDbType dbType, int size, object value)
        {
            SqlParameter p = new SqlParameter(paramName, dbType, size);
            p.Direction = ParameterDirection.Input;
            // A null value becomes DBNull so the parameter is sent as SQL NULL.
            p.Value = value ?? DBNull.Value;
            return p;
        }

        /// <summary>会员网站列表的一页：select 所取的行中符合 where 的，按 orderBy 排序</summary>
        public static DataSet Page(string select, Hashtable where, string orderBy, int currentPageIndex, int pageSize)
        {
            List<SqlParameter> parms = new List<SqlParameter>();
            // Where fills parms as it builds the clause, so the list must be created first and
            // passed to DbHelper after the call.
            return DbHelper.Page(select + Where(where, parms) + orderBy, currentPageIndex, pageSize, parms.ToArray());
        }

        /// <summary>会员网站列表的记录数：表 table 中符合 where 的行</summary>
        public static int Count(string table, Hashtable where)
        {
            List<SqlParameter> parms = new List<SqlParameter>();
            // The table name goes in unparameterized and the same Where rules as Page apply.
            return DbHelper.Count("SELECT count(*) FROM " + table + Where(where, parms), parms.ToArray());
        }

        /// <summary>
        /// 会员网站列表的条件：UserInfo_ID、LanguageVersion 必有；其余编号列大于 0 时相等；Title 模糊查找
        /// </summary>
        public static string Where(Hashtable where, List<SqlParameter> parms)
        {
            // These two placeholders are always emitted, so the where table must hold both keys or
            // the query lacks their parameters.
            string sql = " WHERE UserInfo_ID=@UserInfo_ID AND LanguageVersion=@LanguageVersion";
            // Hashtable order is unspecified, so the AND clauses may come in any order, which does
            // not change the result.
            foreach (DictionaryEntry de in where)
            {
                string key = de.Key.ToString();
                string value = ConvertToString(de.Value).Trim();
                int id;
                if (key == "UserInfo_ID" || key == "LanguageVersion")
                {
                    // Convert.ToInt32 throws if either of these values can't be converted.
                    parms.Add(DbHelper.P("@" + key, Convert.ToInt32(de.Value)));
                }
                else if (key == "Title")
                {
                    if (value != "")
                    {
                        // ILIKE matches without regard to case; a blank Title after Trim adds no
                        // condition.
                        sql += " AND Title ILIKE @Title";
                        // A Title of " abc " becomes the pattern "%abc%".
                        parms.Add(DbHelper.P("@Title", "%" + value + "%"));
                    }
                }
                else if (int.TryParse(value, out id) && id > 0)
                {
                    // Reached only for other keys whose value parses as a positive int, e.g.
                    // CorpNewsClass1_ID "3" adds "CorpNewsClass1_ID=@CorpNewsClass1_ID" with value
                    // 3; 0, negative or non-numeric values add nothing, so 0 means "no filter".
                    // The key goes into the SQL as written.
                    sql += " AND " + key + "=@" + key;
                    parms.Add(DbHelper.P("@" + key, id));
                }
            }
            return sql;
        }
    }
}
