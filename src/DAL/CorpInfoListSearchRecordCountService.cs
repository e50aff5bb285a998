using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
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
}
