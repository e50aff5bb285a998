using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpInfoKeyWordsSearchService
    {
        public static DataSet GetPageSource2(int currentPageIndex, int pageSize, Hashtable where) { throw new NotImplementedException(); }
    }
}
