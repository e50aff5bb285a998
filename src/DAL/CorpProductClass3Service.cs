/*
 * Lists third-level product categories under one second-level category and reads one by id; both
 * are limited to the given member.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpProductClass3Service
    {
        public static DataSet GetList_1(int corpProductClass2_ID, int userInfo_ID)
        {
            // Parent and member must both match; rows come in OrderNum then id order.
            return DbHelper.Query("SELECT id, Title, CorpProductClass2_ID FROM CorpProductClass3 WHERE CorpProductClass2_ID=@Class2 AND UserInfo_ID=@UserInfo_ID ORDER BY OrderNum, id",
                DbHelper.P("@Class2", corpProductClass2_ID), DbHelper.P("@UserInfo_ID", userInfo_ID));
        }

        public static Model.CorpProductClass3 Get_1(int corpProductClass3_ID, int userInfo_ID)
        {
            // Returns an empty entity with ID 0 when the id is absent or another member's.
            return DbHelper.Get<Model.CorpProductClass3>("SELECT * FROM CorpProductClass3 WHERE id=@id AND UserInfo_ID=@UserInfo_ID",
                DbHelper.P("@id", corpProductClass3_ID), DbHelper.P("@UserInfo_ID", userInfo_ID));
        }
    }
}
