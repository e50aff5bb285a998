using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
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
            return new Model.BuyInfoKeyWordsSearchRecordCount { RecordCount = BuyInfoKeyWordsSearchRecordCount(serialNumber, 0) };
        }
    }
}
