using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpInfoKeyWordsSearchService
    {
        /// <summary>where["SearchSerialNumber"] = "关键词id-省-市[-会员级别]"</summary>
        public static DataSet GetPageSource2(int currentPageIndex, int pageSize, Hashtable where)
        {
            SqlParameter[] parms;
            string from = From(Convert.ToString(where["SearchSerialNumber"]), out parms);
            return CorpInfoListSearchService.Page(from, parms, currentPageIndex, pageSize);
        }

        internal static string From(string searchSerialNumber, out SqlParameter[] parms)
        {
            string[] s = (searchSerialNumber ?? "").Split('-');
            return CorpInfoListSearchService.From(true, CorpInfoListSearchService.Part(s, 0), 0, 0, 0,
                CorpInfoListSearchService.Part(s, 1), CorpInfoListSearchService.Part(s, 2), CorpInfoListSearchService.Part(s, 3), out parms);
        }
    }
}
