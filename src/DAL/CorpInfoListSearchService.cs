/*
 * Builds company search queries through one From builder, which returns parameters and a
 * FROM/WHERE fragment. Page adds the column list, a first-domain subquery and the ordering, and
 * the record-count classes wrap the same fragment in count(*). Category search fills the three
 * business-class IDs and leaves the keyword join out. Keyword search passes 0 for those classes,
 * which switches them off, and joins one keyword row. Only language-0 company rows are listed.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpInfoListSearchService
    {
        /// <summary>where["SearchSerialNumber"] = "行业1-行业2-行业3-省-市[-会员级别]"，0 为不限</summary>
        public static DataSet GetPageSource(int currentPageIndex, int pageSize, Hashtable where)
        {
            SqlParameter[] parms;
            // Convert.ToString turns a missing entry into an empty string instead of throwing.
            string from = From(Convert.ToString(where["SearchSerialNumber"]), out parms);
            return Page(from, parms, currentPageIndex, pageSize);
        }

        internal static string From(string searchSerialNumber, out SqlParameter[] parms)
        {
            // Six slots fill bc1, bc2, bc3, province, city and member level, in that order.
            int[] n = DALUtil.SerialNumber(searchSerialNumber, 6);
            return From(false, 0, n[0], n[1], n[2], n[3], n[4], n[5], out parms);
        }

        /// <summary>公司（中文版资料）及其会员；按关键词查时只取公司名含关键词的公司</summary>
        internal static string From(bool byKeyWords, int keyWords_ID, int bc1, int bc2, int bc3, int province, int city, int member, out SqlParameter[] parms)
        {
            parms = new SqlParameter[] { DbHelper.P("@kw", keyWords_ID), DbHelper.P("@bc1", bc1), DbHelper.P("@bc2", bc2), DbHelper.P("@bc3", bc3),
                DbHelper.P("@province", province), DbHelper.P("@city", city), DbHelper.P("@member", member) };
            // The inner JOIN on UserInfo drops companies without a member row. Each @x=0 OR
            // column=@x test treats 0 as no limit. With byKeyWords, k.id=@kw picks one keyword
            // row, and an unknown id empties the result; the company name must contain it,
            // ignoring case.
            return " FROM CorpInfo c JOIN UserInfo u ON u.id=c.UserInfo_ID"
                + (byKeyWords ? " JOIN CorpInfoKeyWords k ON k.id=@kw AND strpos(lower(c.Corpname), lower(k.KeyWords))>0" : "")
                + " WHERE c.LanguageVersion=0 AND (@bc1=0 OR c.BusinessClass1_ID=@bc1) AND (@bc2=0 OR c.BusinessClass2_ID=@bc2) AND (@bc3=0 OR c.BusinessClass3_ID=@bc3)"
                + " AND (@province=0 OR c.RegionProvince_ID=@province) AND (@city=0 OR c.RegionCity_ID=@city) AND (@member=0 OR u.MemberTypeStatus=@member)";
        }

        /// <summary>一页公司：高级别会员在前</summary>
        internal static DataSet Page(string from, SqlParameter[] parms, int currentPageIndex, int pageSize)
        {
            // DomainName is the member's lowest-id domain, or null when the member has none.
            return DbHelper.Page("SELECT c.id, c.UserInfo_ID, c.Corpname, c.OptimizerDescription AS BriefContent, u.UserName, u.MemberTypeStatus,"
                + " (SELECT d.DomainName FROM Domain d WHERE d.UserInfo_ID=c.UserInfo_ID ORDER BY d.id LIMIT 1) AS DomainName"
                + from + " ORDER BY u.MemberTypeStatus DESC, c.id DESC", currentPageIndex, pageSize, parms);
        }
    }

    public static class CorpInfoListSearchRecordCountService
    {
        /// <summary>与 CorpInfoListSearchService.GetPageSource 同一查询的记录数（会员级别取自编号）</summary>
        public static int CorpInfoListSearchRecordCount(string searchSerialNumber, int memberTypeStatus)
        {
            SqlParameter[] parms;
            string from = CorpInfoListSearchService.From(searchSerialNumber, out parms);
            return DbHelper.Count("SELECT count(*)" + from, parms);
        }
    }

    public static class CorpInfoKeyWordsSearchService
    {
        /// <summary>where["SearchSerialNumber"] = "关键词id-省-市[-会员级别]"</summary>
        public static DataSet GetPageSource2(int currentPageIndex, int pageSize, Hashtable where)
        {
            SqlParameter[] parms;
            string from = From(Convert.ToString(where["SearchSerialNumber"]), out parms);
            // Shares Page with category search, so both lists have the same columns and order.
            return CorpInfoListSearchService.Page(from, parms, currentPageIndex, pageSize);
        }

        internal static string From(string searchSerialNumber, out SqlParameter[] parms)
        {
            int[] n = DALUtil.SerialNumber(searchSerialNumber, 4);
            // The three zeros switch the business-class filters off; keyword id, province, city
            // and member level come from slots 0 to 3.
            return CorpInfoListSearchService.From(true, n[0], 0, 0, 0, n[1], n[2], n[3], out parms);
        }
    }

    public static class CorpInfoKeyWordsSearchRecordCountService
    {
        /// <summary>与 CorpInfoKeyWordsSearchService.GetPageSource2 同一查询的记录数（会员级别取自编号）</summary>
        public static int CorpInfoKeyWordsSearchRecordCount(string searchSerialNumber, int memberTypeStatus)
        {
            SqlParameter[] parms;
            string from = CorpInfoKeyWordsSearchService.From(searchSerialNumber, out parms);
            // Same fragment and parameters as GetPageSource2, so the count agrees with the pages.
            return DbHelper.Count("SELECT count(*)" + from, parms);
        }

        public static Model.CorpInfoKeyWordsSearchRecordCount Get_8(string serialNumber, string fields)
        {
            // Only RecordCount is filled.
            return new Model.CorpInfoKeyWordsSearchRecordCount { RecordCount = CorpInfoKeyWordsSearchRecordCount(serialNumber, 0) };
        }
    }
}
