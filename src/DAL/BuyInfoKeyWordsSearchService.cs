using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class BuyInfoKeyWordsSearchService
    {
        /// <summary>编号：关键词id-省-市[-会员级别]；标题含该关键词的求购信息</summary>
        internal static string Sql(string searchSerialNumber, int memberTypeStatus, out SqlParameter[] parms)
        {
            string[] s = (searchSerialNumber ?? "").Split('-');
            parms = new SqlParameter[] { DbHelper.P("@kw", BuyInfoListSearchService.Part(s, 0, 0)), DbHelper.P("@prov", BuyInfoListSearchService.Part(s, 1, 0)),
                DbHelper.P("@city", BuyInfoListSearchService.Part(s, 2, 0)), DbHelper.P("@mem", BuyInfoListSearchService.Part(s, 3, memberTypeStatus)) };
            return BuyInfoListSearchService.From + " JOIN BuyInfoKeyWords k ON k.id=@kw WHERE strpos(lower(b.Title), lower(k.KeyWords)) > 0" + BuyInfoListSearchService.RegionMember;
        }

        public static DataSet GetPageSource2(int currentPageIndex, int pageSize, Hashtable where)
        {
            SqlParameter[] parms;
            string sql = Sql(where["SearchSerialNumber"].ToString(), 0, out parms);
            return BuyInfoListSearchService.Page(sql, parms, currentPageIndex, pageSize);
        }
    }
}
