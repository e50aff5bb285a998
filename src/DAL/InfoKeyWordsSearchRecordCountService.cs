using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class InfoKeyWordsSearchRecordCountService
    {
        public static Model.InfoKeyWordsSearchRecordCount Get_8(string serialNumber, string fields) { throw new NotImplementedException(); }
        public static int InfoKeyWordsSearchRecordCount(string searchSerialNumber) { throw new NotImplementedException(); }
    }
}
