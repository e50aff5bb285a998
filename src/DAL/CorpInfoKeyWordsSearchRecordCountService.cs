using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpInfoKeyWordsSearchRecordCountService
    {
        /// <summary>与 CorpInfoKeyWordsSearchService.GetPageSource2 同一查询的记录数（会员级别取自编号）</summary>
        public static int CorpInfoKeyWordsSearchRecordCount(string searchSerialNumber, int memberTypeStatus)
        {
            SqlParameter[] parms;
            string from = CorpInfoKeyWordsSearchService.From(searchSerialNumber, out parms);
            return DbHelper.Count("SELECT count(*)" + from, parms);
        }

        public static Model.CorpInfoKeyWordsSearchRecordCount Get_8(string serialNumber, string fields)
        {
            return new Model.CorpInfoKeyWordsSearchRecordCount { RecordCount = CorpInfoKeyWordsSearchRecordCount(serialNumber, 0) };
        }
    }
}
