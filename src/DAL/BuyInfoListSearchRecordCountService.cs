using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class BuyInfoListSearchRecordCountService
    {
        public static int BuyInfoListSearchRecordCount(string searchSerialNumber, int memberTypeStatus) { throw new NotImplementedException(); }
    }
}
