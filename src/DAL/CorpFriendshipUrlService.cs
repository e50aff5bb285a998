using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpFriendshipUrlService
    {
        public static DataSet GetList_1(int userInfo_ID, int languageVersion) { throw new NotImplementedException(); }
    }
}
