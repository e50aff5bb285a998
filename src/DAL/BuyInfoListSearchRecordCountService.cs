using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class BuyInfoListSearchRecordCountService
    {
        /// <summary>与 BuyInfoListSearchService.GetPageSource 同一查询的记录数</summary>
        public static int BuyInfoListSearchRecordCount(string searchSerialNumber, int memberTypeStatus)
        {
            SqlParameter[] parms;
            string sql = BuyInfoListSearchService.Sql(searchSerialNumber, memberTypeStatus, out parms);
            return DbHelper.Count("SELECT count(*)" + sql, parms);
        }
    }
}
