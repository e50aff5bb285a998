using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpInviteInfoService
    {
        public static DataSet GetPageSource(int currentPageIndex, int pageSize, Hashtable where) { throw new NotImplementedException(); }
        public static Model.CorpInviteInfo Get_1(int id, int userInfo_ID) { throw new NotImplementedException(); }
        public static int RecordCount(Hashtable where) { throw new NotImplementedException(); }
    }
}
