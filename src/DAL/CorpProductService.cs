using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpProductService
    {
        public static DataSet GetList_1(int userInfo_ID, int languageVersion, int p2, int topCount) { throw new NotImplementedException(); }
        /// <summary>会员的其他产品（不含 id），新的在前</summary>
        public static DataSet GetList_2(int id, int userInfo_ID, string fields)
        {
            return DbHelper.Query("SELECT " + fields + " FROM CorpProduct WHERE UserInfo_ID=@UserInfo_ID AND id<>@id ORDER BY id DESC",
                DbHelper.P("@id", id), DbHelper.P("@UserInfo_ID", userInfo_ID));
        }

        /// <summary>某会员的产品，新的在前</summary>
        public static DataSet GetList_3(int userInfo_ID, string fields)
        {
            return DbHelper.Query("SELECT " + fields + " FROM CorpProduct WHERE UserInfo_ID=@UserInfo_ID ORDER BY id DESC", DbHelper.P("@UserInfo_ID", userInfo_ID));
        }
        public static DataSet GetPageSource(int currentPageIndex, int pageSize, Hashtable where) { throw new NotImplementedException(); }
        public static Model.CorpProduct Get_1(int id, int userInfo_ID) { throw new NotImplementedException(); }
        public static Model.CorpProduct Get_2(int id, int userInfo_ID) { throw new NotImplementedException(); }
        public static Model.CorpProduct Get_9(int id, int userInfo_ID, string fields)
        {
            return DbHelper.Get<Model.CorpProduct>("SELECT " + fields + " FROM CorpProduct WHERE id=@id AND UserInfo_ID=@UserInfo_ID",
                DbHelper.P("@id", id), DbHelper.P("@UserInfo_ID", userInfo_ID));
        }
        public static int RecordCount(Hashtable where) { throw new NotImplementedException(); }
    }
}
