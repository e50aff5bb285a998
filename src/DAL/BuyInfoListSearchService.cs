using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class BuyInfoListSearchService
    {
        public static DataSet GetPageSource(int currentPageIndex, int pageSize, Hashtable where) { throw new NotImplementedException(); }
    }
}
