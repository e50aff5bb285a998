using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpInfoService
    {
        public static int Add(SqlParameter[] parms)
        {
            return DbHelper.Insert("CorpInfo", parms);
        }

        public static DataSet GetList_1(int userInfo_ID, string fields) { throw new NotImplementedException(); }
        public static Model.CorpInfo Get_1(int userInfo_ID, int languageVersion) { throw new NotImplementedException(); }
        public static Model.CorpInfo Get_2(int languageVersion, int userInfo_ID) { throw new NotImplementedException(); }
        /// <summary>id 为 0 时按会员取公司信息</summary>
        public static Model.CorpInfo Get_9(int id, int userInfo_ID, string fields)
        {
            return DbHelper.Get<Model.CorpInfo>("SELECT " + fields + " FROM CorpInfo WHERE (id=@id OR @id=0) AND UserInfo_ID=@UserInfo_ID ORDER BY LanguageVersion, id",
                DbHelper.P("@id", id), DbHelper.P("@UserInfo_ID", userInfo_ID));
        }
    }
}
