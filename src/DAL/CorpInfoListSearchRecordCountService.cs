using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpInfoListSearchRecordCountService
    {
        public static int CorpInfoListSearchRecordCount(string searchSerialNumber, int memberTypeStatus) { throw new NotImplementedException(); }
    }
}
