using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class ProductListSearchRecordCountService
    {
        public static int ProductListSearchRecordCount(string searchSerialNumber, int memberTypeStatus) { throw new NotImplementedException(); }
    }
}
