using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpInfoListSearchService
    {
        public static DataSet GetPageSource(int currentPageIndex, int pageSize, Hashtable where) { throw new NotImplementedException(); }
    }
}
