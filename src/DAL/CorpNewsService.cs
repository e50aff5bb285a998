using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpNewsService
    {
        public static Model.CorpNews Get_1(int id, int userInfo_ID)
        {
            return DbHelper.Get<Model.CorpNews>("SELECT * FROM CorpNews WHERE id=@id AND UserInfo_ID=@UserInfo_ID",
                DbHelper.P("@id", id), DbHelper.P("@UserInfo_ID", userInfo_ID));
        }
    }
}
