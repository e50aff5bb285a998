using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class BuyInfoKeyWordsSearchRecordCountService
    {
        public static int BuyInfoKeyWordsSearchRecordCount(string searchSerialNumber, int memberTypeStatus) { throw new NotImplementedException(); }
        public static Model.BuyInfoKeyWordsSearchRecordCount Get_8(string serialNumber, string fields) { throw new NotImplementedException(); }
    }
}
