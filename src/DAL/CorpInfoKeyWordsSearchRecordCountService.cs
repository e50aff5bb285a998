using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpInfoKeyWordsSearchRecordCountService
    {
        public static int CorpInfoKeyWordsSearchRecordCount(string searchSerialNumber, int memberTypeStatus) { throw new NotImplementedException(); }
        public static Model.CorpInfoKeyWordsSearchRecordCount Get_8(string serialNumber, string fields) { throw new NotImplementedException(); }
    }
}
