/*
 * Builds the supply list search and the keyword search from a dash-separated serial of numbers and
 * runs each as a page query and a matching count query. Where turns the serial into AND clauses
 * and adds one parameter to a shared list for each clause it writes. Page and Count append those
 * clauses after WHERE 1=1, so the list and its total filter alike. Each product is joined to its
 * member and, through a lateral subquery, to one CorpInfo row that supplies region and company
 * name.
 */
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

        /// <summary>
        /// Columns of each result row. DomainName comes from the member's lowest-id Domain row and
        /// is null when the member has none.
        /// </summary>
        private const string Fields = "SELECT p.id AS CorpProduct_ID, p.Title, p.SimpleDescription AS BriefContent, p.UserInfo_ID, u.UserName, u.MemberTypeStatus, c.Corpname,"
            + " (SELECT DomainName FROM Domain WHERE UserInfo_ID=p.UserInfo_ID ORDER BY id LIMIT 1) AS DomainName";

        /// <summary>
        /// Serial position i maps to Columns[i]: three business class levels, province, city and
        /// member level.
        /// </summary>
        private static readonly string[] Columns = { "p.BusinessClass1_ID", "p.BusinessClass2_ID", "p.BusinessClass3_ID", "c.RegionProvince_ID", "c.RegionCity_ID", "u.MemberTypeStatus" };

        /// <summary>编号各段从第 skip 段起依次对应 columns，大于 0 的段成为条件</summary>
        internal static string Filter(int[] n, int skip, string[] columns, List<SqlParameter> parms)
        {
            // Walks the positions from skip onward. A value above 0 adds " AND column=@s<i>" plus
            // a matching parameter, while 0 or below adds nothing. For example, n={5,0,12} with
            // skip 0 gives " AND p.BusinessClass1_ID=@s0 AND p.BusinessClass3_ID=@s2".
            string sql = "";
            for (int i = skip; i < n.Length; i++)
            {
                if (n[i] > 0)
                {
                    // Parameter names use the serial position i, not i-skip, so they stay distinct
                    // from each other and from @kw.
                    sql += " AND " + columns[i - skip] + "=@s" + i;
                    parms.Add(DbHelper.P("@s" + i, n[i]));
                }
            }
            return sql;
        }

        internal static DataSet Page(string where, List<SqlParameter> parms, int currentPageIndex, int pageSize)
        {
            // WHERE 1=1 lets every clause start with AND, and it still works when there are none;
            // rows come with the newest product id first.
            return DbHelper.Page(Fields + From + " WHERE 1=1" + where + " ORDER BY p.id DESC", currentPageIndex, pageSize, parms.ToArray());
        }

        internal static int Count(string where, List<SqlParameter> parms)
        {
            return DbHelper.Count("SELECT count(*)" + From + " WHERE 1=1" + where, parms.ToArray());
        }

        internal static string Where(string serial, List<SqlParameter> parms)
        {
            // Asks DALUtil.SerialNumber for six numbers, one per column.
            return Filter(DALUtil.SerialNumber(serial, Columns.Length), 0, Columns, parms);
        }

        public static DataSet GetPageSource(int currentPageIndex, int pageSize, Hashtable where)
        {
            List<SqlParameter> parms = new List<SqlParameter>();
            // Where runs first, as an argument, and fills parms, so the list Page receives already
            // holds every parameter the clauses name.
            return Page(Where(Convert.ToString(where["SearchSerialNumber"]), parms), parms, currentPageIndex, pageSize);
        }
    }

    public static class ProductListSearchRecordCountService
    {
        /// <summary>与 ProductListSearchService.GetPageSource 同一查询的总数（会员级别已在编号末段）</summary>
        public static int ProductListSearchRecordCount(string searchSerialNumber, int memberTypeStatus)
        {
            List<SqlParameter> parms = new List<SqlParameter>();
            // A fresh list for each call is filled by Where before Count turns it into an array.
            return ProductListSearchService.Count(ProductListSearchService.Where(searchSerialNumber, parms), parms);
        }
    }

    /// <summary>
    /// 供应信息关键词搜索：查询编号 "关键词ID-省-市[-会员级别]"，标题或关键词字段含该关键词的产品
    /// </summary>
    public static class ProductKeyWordsSearchService
    {
        /// <summary>
        /// Positions 1 to 3 of the keyword serial; position 0 holds the ProductKeyWords id.
        /// </summary>
        private static readonly string[] Columns = { "c.RegionProvince_ID", "c.RegionCity_ID", "u.MemberTypeStatus" };

        internal static string Where(string serial, List<SqlParameter> parms)
        {
            // Reads one more number than there are columns, so the keyword id comes first.
            int[] n = DALUtil.SerialNumber(serial, Columns.Length + 1);
            parms.Add(DbHelper.P("@kw", n[0]));
            // EXISTS keeps a product whose Title or KeyWord contains the keyword's text, ignoring
            // case. coalesce turns a null KeyWord into an empty string. Filter starts at position
            // 1, so the region and level clauses that follow are named @s1 to @s3.
            return " AND EXISTS (SELECT 1 FROM ProductKeyWords k WHERE k.id=@kw"
                + " AND (strpos(lower(p.Title), lower(k.KeyWords))>0 OR strpos(lower(coalesce(p.KeyWord,'')), lower(k.KeyWords))>0))"
                + ProductListSearchService.Filter(n, 1, Columns, parms);
        }

        public static DataSet GetPageSource2(int currentPageIndex, int pageSize, Hashtable where)
        {
            List<SqlParameter> parms = new List<SqlParameter>();
            return ProductListSearchService.Page(Where(Convert.ToString(where["SearchSerialNumber"]), parms), parms, currentPageIndex, pageSize);
        }
    }

    public static class ProductKeyWordsSearchRecordCountService
    {
        /// <summary>与 ProductKeyWordsSearchService.GetPageSource2 同一查询的总数（会员级别已在编号末段）</summary>
        public static int ProductKeyWordsSearchRecordCount(string serialNumber, int memberTypeStatus)
        {
            List<SqlParameter> parms = new List<SqlParameter>();
            return ProductListSearchService.Count(ProductKeyWordsSearchService.Where(serialNumber, parms), parms);
        }
    }
}
