using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    /// <summary>
    /// 供应信息列表：按查询编号 "行业1-行业2-行业3-省-市[-会员级别]" 分页
    /// </summary>
    public static class ProductListSearchService
    {
        /// <summary>产品、发布会员与其公司（取地区）</summary>
        internal const string From = " FROM CorpProduct p JOIN UserInfo u ON u.id=p.UserInfo_ID"
            + " LEFT JOIN LATERAL (SELECT Corpname, RegionProvince_ID, RegionCity_ID FROM CorpInfo WHERE UserInfo_ID=p.UserInfo_ID ORDER BY LanguageVersion, id LIMIT 1) c ON true";

        private const string Fields = "SELECT p.id AS CorpProduct_ID, p.Title, p.SimpleDescription AS BriefContent, p.UserInfo_ID, u.UserName, u.MemberTypeStatus, c.Corpname,"
            + " (SELECT DomainName FROM Domain WHERE UserInfo_ID=p.UserInfo_ID ORDER BY id LIMIT 1) AS DomainName";

        private static readonly string[] Columns = { "p.BusinessClass1_ID", "p.BusinessClass2_ID", "p.BusinessClass3_ID", "c.RegionProvince_ID", "c.RegionCity_ID", "u.MemberTypeStatus" };

        /// <summary>编号从第 skip 段起依次对应 columns，大于 0 的段成为条件</summary>
        internal static string Filter(string serial, int skip, string[] columns, List<SqlParameter> parms)
        {
            string[] parts = (serial ?? "").Split('-');
            string sql = "";
            for (int i = skip; i < parts.Length && i - skip < columns.Length; i++)
            {
                int value;
                if (int.TryParse(parts[i], out value) && value > 0)
                {
                    sql += " AND " + columns[i - skip] + "=@s" + i;
                    parms.Add(DbHelper.P("@s" + i, value));
                }
            }
            return sql;
        }

        internal static DataSet Page(string where, List<SqlParameter> parms, int currentPageIndex, int pageSize)
        {
            return DbHelper.Page(Fields + From + " WHERE 1=1" + where + " ORDER BY p.id DESC", currentPageIndex, pageSize, parms.ToArray());
        }

        internal static int Count(string where, List<SqlParameter> parms)
        {
            return DbHelper.Count("SELECT count(*)" + From + " WHERE 1=1" + where, parms.ToArray());
        }

        internal static string Where(string serial, List<SqlParameter> parms)
        {
            return Filter(serial, 0, Columns, parms);
        }

        public static DataSet GetPageSource(int currentPageIndex, int pageSize, Hashtable where)
        {
            List<SqlParameter> parms = new List<SqlParameter>();
            return Page(Where(Convert.ToString(where["SearchSerialNumber"]), parms), parms, currentPageIndex, pageSize);
        }
    }
}
