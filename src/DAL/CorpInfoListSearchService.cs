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
            string from = From(Convert.ToString(where["SearchSerialNumber"]), out parms);
            return Page(from, parms, currentPageIndex, pageSize);
        }

        internal static string From(string searchSerialNumber, out SqlParameter[] parms)
        {
            string[] s = (searchSerialNumber ?? "").Split('-');
            return From(false, 0, Part(s, 0), Part(s, 1), Part(s, 2), Part(s, 3), Part(s, 4), Part(s, 5), out parms);
        }

        internal static int Part(string[] s, int i)
        {
            int v;
            return i < s.Length && int.TryParse(s[i], out v) ? v : 0;
        }

        /// <summary>公司（中文版资料）及其会员；按关键词查时只取公司名含关键词的公司</summary>
        internal static string From(bool byKeyWords, int keyWords_ID, int bc1, int bc2, int bc3, int province, int city, int member, out SqlParameter[] parms)
        {
            parms = new SqlParameter[] { DbHelper.P("@kw", keyWords_ID), DbHelper.P("@bc1", bc1), DbHelper.P("@bc2", bc2), DbHelper.P("@bc3", bc3),
                DbHelper.P("@province", province), DbHelper.P("@city", city), DbHelper.P("@member", member) };
            return " FROM CorpInfo c JOIN UserInfo u ON u.id=c.UserInfo_ID"
                + (byKeyWords ? " JOIN CorpInfoKeyWords k ON k.id=@kw AND strpos(lower(c.Corpname), lower(k.KeyWords))>0" : "")
                + " WHERE c.LanguageVersion=0 AND (@bc1=0 OR c.BusinessClass1_ID=@bc1) AND (@bc2=0 OR c.BusinessClass2_ID=@bc2) AND (@bc3=0 OR c.BusinessClass3_ID=@bc3)"
                + " AND (@province=0 OR c.RegionProvince_ID=@province) AND (@city=0 OR c.RegionCity_ID=@city) AND (@member=0 OR u.MemberTypeStatus=@member)";
        }

        /// <summary>一页公司：高级别会员在前</summary>
        internal static DataSet Page(string from, SqlParameter[] parms, int currentPageIndex, int pageSize)
        {
            return DbHelper.Page("SELECT c.id, c.UserInfo_ID, c.Corpname, c.OptimizerDescription AS BriefContent, u.UserName, u.MemberTypeStatus,"
                + " (SELECT d.DomainName FROM Domain d WHERE d.UserInfo_ID=c.UserInfo_ID ORDER BY d.id LIMIT 1) AS DomainName"
                + from + " ORDER BY u.MemberTypeStatus DESC, c.id DESC", currentPageIndex, pageSize, parms);
        }
    }
}
