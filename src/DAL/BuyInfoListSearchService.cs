/*
 * Builds buy-information search queries from dash-separated serial numbers. The Sql methods turn
 * the serial number into integer parameters and a FROM/WHERE fragment. Page puts the column list
 * in front and adds newest-first ordering for one page. The record-count classes wrap the same
 * fragment in count(*), so totals and pages agree. Category search filters on the three
 * business-class IDs, while keyword search joins one keyword row and looks for it in the title.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class BuyInfoListSearchService
    {
        /// <summary>求购信息连同发布会员与公司（列表与搜索共用）</summary>
        internal const string From = " FROM CorpBuyInfo b JOIN UserInfo u ON u.id=b.UserInfo_ID LEFT JOIN CorpInfo c ON c.UserInfo_ID=b.UserInfo_ID AND c.LanguageVersion=0";

        /// <summary>省、市、会员级别条件，0 为不限</summary>
        internal const string RegionMember = " AND (@prov=0 OR c.RegionProvince_ID=@prov) AND (@city=0 OR c.RegionCity_ID=@city) AND (@mem=0 OR u.MemberTypeStatus=@mem)";

        /// <summary>
        /// b.id is returned both as id and as CorpBuyInfo_ID.
        /// </summary>
        internal const string Fields = "SELECT b.id, b.id AS CorpBuyInfo_ID, b.UserInfo_ID, b.Title, b.Content, b.Units, b.SmallNum, b.MaturityDate, b.AddDate, u.UserName, u.MemberTypeStatus, c.Corpname";

        /// <summary>编号：一级-二级-三级行业-省-市[-会员级别]，0 为不限</summary>
        internal static string Sql(string searchSerialNumber, int memberTypeStatus, out SqlParameter[] parms)
        {
            // n holds one value per slot, in the order the comment above gives.
            int[] n = DALUtil.SerialNumber(searchSerialNumber, 6, memberTypeStatus);
            parms = new SqlParameter[] { DbHelper.P("@bc1", n[0]), DbHelper.P("@bc2", n[1]), DbHelper.P("@bc3", n[2]),
                DbHelper.P("@prov", n[3]), DbHelper.P("@city", n[4]), DbHelper.P("@mem", n[5]) };
            // The fragment starts with From, so callers can put either the column list or count(*)
            // in front of it. Its LEFT JOIN keeps posts whose member has no language-0 company
            // row, but any nonzero province or city then drops them, because the null column never
            // equals the parameter. Each @x=0 OR test switches its filter off at 0.
            return From + " WHERE (@bc1=0 OR b.BusinessClass1_ID=@bc1) AND (@bc2=0 OR b.BusinessClass2_ID=@bc2) AND (@bc3=0 OR b.BusinessClass3_ID=@bc3)" + RegionMember;
        }

        /// <summary>一页，新发布的在前</summary>
        internal static DataSet Page(string sql, SqlParameter[] parms, int currentPageIndex, int pageSize)
        {
            // b.id DESC breaks ties between posts with the same AddDate, so rows keep a fixed
            // position across pages.
            return DbHelper.Page(Fields + sql + " ORDER BY b.AddDate DESC, b.id DESC", currentPageIndex, pageSize, parms);
        }

        public static DataSet GetPageSource(int currentPageIndex, int pageSize, Hashtable where)
        {
            SqlParameter[] parms;
            // where must hold SearchSerialNumber; ToString on a missing entry throws. The member
            // level passed on is 0.
            string sql = Sql(where["SearchSerialNumber"].ToString(), 0, out parms);
            return Page(sql, parms, currentPageIndex, pageSize);
        }
    }

    public static class BuyInfoListSearchRecordCountService
    {
        /// <summary>与 BuyInfoListSearchService.GetPageSource 同一查询的记录数</summary>
        public static int BuyInfoListSearchRecordCount(string searchSerialNumber, int memberTypeStatus)
        {
            SqlParameter[] parms;
            string sql = BuyInfoListSearchService.Sql(searchSerialNumber, memberTypeStatus, out parms);
            // Reuses the same fragment and parameters as the page query, so the count matches what
            // paging walks through.
            return DbHelper.Count("SELECT count(*)" + sql, parms);
        }
    }

    public static class BuyInfoKeyWordsSearchService
    {
        /// <summary>编号：关键词id-省-市[-会员级别]；标题含该关键词的求购信息</summary>
        internal static string Sql(string searchSerialNumber, int memberTypeStatus, out SqlParameter[] parms)
        {
            // Four slots: keyword id, province, city and member level.
            int[] n = DALUtil.SerialNumber(searchSerialNumber, 4, memberTypeStatus);
            parms = new SqlParameter[] { DbHelper.P("@kw", n[0]), DbHelper.P("@prov", n[1]), DbHelper.P("@city", n[2]), DbHelper.P("@mem", n[3]) };
            // k.id=@kw picks one keyword row, and an unknown id leaves nothing to join, so the
            // result is empty. The title match ignores case and looks for the keyword anywhere.
            return BuyInfoListSearchService.From + " JOIN BuyInfoKeyWords k ON k.id=@kw WHERE strpos(lower(b.Title), lower(k.KeyWords)) > 0" + BuyInfoListSearchService.RegionMember;
        }

        public static DataSet GetPageSource2(int currentPageIndex, int pageSize, Hashtable where)
        {
            SqlParameter[] parms;
            string sql = Sql(where["SearchSerialNumber"].ToString(), 0, out parms);
            // Shares Page with category search, so both lists use the same columns and
            // newest-first order.
            return BuyInfoListSearchService.Page(sql, parms, currentPageIndex, pageSize);
        }
    }

    public static class BuyInfoKeyWordsSearchRecordCountService
    {
        /// <summary>与 BuyInfoKeyWordsSearchService.GetPageSource2 同一查询的记录数</summary>
        public static int BuyInfoKeyWordsSearchRecordCount(string searchSerialNumber, int memberTypeStatus)
        {
            SqlParameter[] parms;
            string sql = BuyInfoKeyWordsSearchService.Sql(searchSerialNumber, memberTypeStatus, out parms);
            return DbHelper.Count("SELECT count(*)" + sql, parms);
        }

        public static Model.BuyInfoKeyWordsSearchRecordCount Get_8(string serialNumber, string fields)
        {
            // Only RecordCount is filled, counted with member level 0.
            return new Model.BuyInfoKeyWordsSearchRecordCount { RecordCount = BuyInfoKeyWordsSearchRecordCount(serialNumber, 0) };
        }
    }
}
