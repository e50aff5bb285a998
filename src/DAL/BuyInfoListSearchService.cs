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

        internal const string Fields = "SELECT b.id, b.id AS CorpBuyInfo_ID, b.UserInfo_ID, b.Title, b.Content, b.Units, b.SmallNum, b.MaturityDate, b.AddDate, u.UserName, u.MemberTypeStatus, c.Corpname";

        internal static int Part(string[] parts, int i, int otherwise)
        {
            return i < parts.Length ? Common.Util.ConvertToInt(parts[i]) : otherwise;
        }

        /// <summary>编号：一级-二级-三级行业-省-市[-会员级别]，0 为不限</summary>
        internal static string Sql(string searchSerialNumber, int memberTypeStatus, out SqlParameter[] parms)
        {
            string[] s = (searchSerialNumber ?? "").Split('-');
            parms = new SqlParameter[] { DbHelper.P("@bc1", Part(s, 0, 0)), DbHelper.P("@bc2", Part(s, 1, 0)), DbHelper.P("@bc3", Part(s, 2, 0)),
                DbHelper.P("@prov", Part(s, 3, 0)), DbHelper.P("@city", Part(s, 4, 0)), DbHelper.P("@mem", Part(s, 5, memberTypeStatus)) };
            return From + " WHERE (@bc1=0 OR b.BusinessClass1_ID=@bc1) AND (@bc2=0 OR b.BusinessClass2_ID=@bc2) AND (@bc3=0 OR b.BusinessClass3_ID=@bc3)" + RegionMember;
        }

        /// <summary>一页，新发布的在前</summary>
        internal static DataSet Page(string sql, SqlParameter[] parms, int currentPageIndex, int pageSize)
        {
            return DbHelper.Page(Fields + sql + " ORDER BY b.AddDate DESC, b.id DESC", currentPageIndex, pageSize, parms);
        }

        public static DataSet GetPageSource(int currentPageIndex, int pageSize, Hashtable where)
        {
            SqlParameter[] parms;
            string sql = Sql(where["SearchSerialNumber"].ToString(), 0, out parms);
            return Page(sql, parms, currentPageIndex, pageSize);
        }
    }
}
