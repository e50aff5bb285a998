using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class InfoReviewsService
    {
        public static int Add(SqlParameter[] parms) { throw new NotImplementedException(); }
        public static DataSet GetPageSource(int currentPageIndex, int pageSize, Hashtable where) { throw new NotImplementedException(); }
        public static int RecordCount(Hashtable where) { throw new NotImplementedException(); }
    }
}
