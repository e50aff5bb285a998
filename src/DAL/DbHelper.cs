/*
 * Runs caller-written SQL on PostgreSQL through Npgsql, taking parameters as SqlParameter objects
 * and copying their names and values into Npgsql parameters. Each call opens and disposes its own
 * connection from the configured string, so no connection is shared between calls. Query underlies
 * Page, Get and Find, while Scalar underlies Count, which Insert reuses to read the id from
 * RETURNING. Rows become entities by matching column names to writable properties without regard
 * to case.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Text.RegularExpressions;
using Npgsql;

namespace DAL
{
    /// <summary>
    /// 数据访问：PostgreSQL 上执行调用方的 SQL 与 SqlParameter
    /// </summary>
    public static class DbHelper
    {
        /// <summary>
        /// Captures the leading "select " and the number after "top" so ToPg can move the number
        /// into a LIMIT.
        /// </summary>
        private static readonly Regex TopN = new Regex(@"^(\s*select\s+)top\s+(\d+)\s+", RegexOptions.IgnoreCase);

        public static string ConnectionString
        {
            // Read from configuration on every access; no value is cached.
            get { return ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString; }
        }

        /// <summary>T-SQL 的 "select top N ..." 改为 "select ... LIMIT N"</summary>
        public static string ToPg(string sql)
        {
            Match m = TopN.Match(sql);
            // "select top 5 id from t order by id" becomes "select id from t order by id LIMIT 5";
            // only a leading select top is rewritten, other SQL passes unchanged.
            return m.Success ? m.Groups[1].Value + sql.Substring(m.Length) + " LIMIT " + m.Groups[2].Value : sql;
        }

        private static NpgsqlCommand Command(NpgsqlConnection conn, string sql, SqlParameter[] parms)
        {
            // Every statement passes through ToPg, so callers may still write the top N form.
            NpgsqlCommand cmd = new NpgsqlCommand(ToPg(sql), conn);
            if (parms != null)
            {
                foreach (SqlParameter sp in parms)
                {
                    NpgsqlParameter p = cmd.CreateParameter();
                    // Only name and value carry over; the SqlDbType and size set on the
                    // SqlParameter are not copied, so Npgsql works from the value.
                    p.ParameterName = sp.ParameterName;
                    p.Value = sp.Value ?? DBNull.Value;
                    cmd.Parameters.Add(p);
                }
            }
            return cmd;
        }

        public static DataSet Query(string sql, params SqlParameter[] parms)
        {
            // The using disposes the connection on return or on an exception.
            using (NpgsqlConnection conn = new NpgsqlConnection(ConnectionString))
            {
                conn.Open();
                DataSet ds = new DataSet();
                using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(Command(conn, sql, parms)))
                {
                    // The DataSet is filled before the connection closes and stays readable after
                    // it.
                    da.Fill(ds);
                }
                return ds;
            }
        }

        /// <summary>第 currentPageIndex 页（从 1 起），每页 pageSize 行：sql 须已排序</summary>
        public static DataSet Page(string sql, int currentPageIndex, int pageSize, params SqlParameter[] parms)
        {
            // params gives an empty array when no parameters are passed, so parms.Length is safe;
            // the copy leaves the caller's array untouched.
            SqlParameter[] all = new SqlParameter[parms.Length + 2];
            parms.CopyTo(all, 0);
            all[parms.Length] = P("@PageSize", pageSize);
            // Page numbers start at 1 and anything below is treated as 1: page 3 with size 20
            // skips (3-1)*20 = 40 rows.
            all[parms.Length + 1] = P("@PageSkip", (Math.Max(currentPageIndex, 1) - 1) * pageSize);
            return Query(sql + " LIMIT @PageSize OFFSET @PageSkip", all);
        }

        public static object Scalar(string sql, params SqlParameter[] parms)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(ConnectionString))
            {
                conn.Open();
                // ExecuteScalar gives the first column of the first row, or null when there are no
                // rows.
                return Command(conn, sql, parms).ExecuteScalar();
            }
        }

        public static int Count(string sql, params SqlParameter[] parms)
        {
            object o = Scalar(sql, parms);
            // No row or NULL counts as 0; count(*) comes back as a bigint and Convert.ToInt32
            // narrows it, throwing on values beyond int range.
            return o == null || o == DBNull.Value ? 0 : Convert.ToInt32(o);
        }

        public static int Execute(string sql, params SqlParameter[] parms)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(ConnectionString))
            {
                conn.Open();
                return Command(conn, sql, parms).ExecuteNonQuery();
            }
        }

        /// <summary>以参数名为列名插入一行，返回新 id</summary>
        public static int Insert(string table, SqlParameter[] parms)
        {
            // Needs at least one parameter, each named "@" plus a column name.
            string cols = "", vals = "";
            foreach (SqlParameter sp in parms)
            {
                cols += (cols == "" ? "" : ",") + sp.ParameterName.TrimStart('@');
                vals += (vals == "" ? "" : ",") + sp.ParameterName;
            }
            // With @Title and @UserInfo_ID this runs "INSERT INTO T (Title,UserInfo_ID) VALUES
            // (@Title,@UserInfo_ID) RETURNING id", and Count returns that id.
            return Count("INSERT INTO " + table + " (" + cols + ") VALUES (" + vals + ") RETURNING id", parms);
        }

        /// <summary>以参数名为列名修改 id 行</summary>
        public static int Update(string table, SqlParameter[] parms, int id)
        {
            string sets = "";
            foreach (SqlParameter sp in parms)
            {
                sets += (sets == "" ? "" : ",") + sp.ParameterName.TrimStart('@') + "=" + sp.ParameterName;
            }
            SqlParameter[] all = new SqlParameter[parms.Length + 1];
            parms.CopyTo(all, 0);
            // The name @__id keeps the row key apart from any column parameter called @id; the
            // result is the number of rows changed.
            all[parms.Length] = new SqlParameter("@__id", id);
            return Execute("UPDATE " + table + " SET " + sets + " WHERE id=@__id", all);
        }

        /// <summary>第一行映射为实体（列名不区分大小写）；无行时返回空实体（ID 为 0）</summary>
        public static T Get<T>(string sql, params SqlParameter[] parms) where T : new()
        {
            DataTable dt = Query(sql, parms).Tables[0];
            // Extra rows are ignored; with none, new T() is returned, so callers test the ID
            // instead of null.
            return dt.Rows.Count > 0 ? ToModel<T>(dt.Rows[0]) : new T();
        }

        /// <summary>第一行映射为实体；无行时返回 null</summary>
        public static T Find<T>(string sql, params SqlParameter[] parms) where T : class, new()
        {
            DataTable dt = Query(sql, parms).Tables[0];
            // Same mapping as Get, but the class constraint allows null for "no row".
            return dt.Rows.Count > 0 ? ToModel<T>(dt.Rows[0]) : null;
        }

        public static T ToModel<T>(DataRow row) where T : new()
        {
            T model = new T();
            foreach (DataColumn col in row.Table.Columns)
            {
                // IgnoreCase lets a PostgreSQL column such as "title" fill a property named Title;
                // columns with no property are skipped.
                PropertyInfo pi = typeof(T).GetProperty(col.ColumnName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                object v = row[col];
                // NULL columns leave the property at its default.
                if (pi == null || !pi.CanWrite || v == DBNull.Value) continue;
                // Nullable properties are converted to their underlying type, e.g. int? to int.
                Type t = Nullable.GetUnderlyingType(pi.PropertyType) ?? pi.PropertyType;
                // Values of the right type are set directly; others go through Convert.ChangeType,
                // e.g. a bigint count into an int property, which throws if the types can't
                // convert.
                pi.SetValue(model, t.IsInstanceOfType(v) ? v : Convert.ChangeType(v, t), null);
            }
            return model;
        }

        public static SqlParameter P(string name, object value)
        {
            // Null becomes DBNull so the value is sent as SQL NULL.
            return new SqlParameter(name, value ?? DBNull.Value);
        }
    }
}
