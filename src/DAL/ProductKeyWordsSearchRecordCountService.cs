using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class ProductKeyWordsSearchRecordCountService
    {
        public static int ProductKeyWordsSearchRecordCount(string serialNumber, int memberTypeStatus) { throw new NotImplementedException(); }
    }
}
