/*
 * Lists second-level product categories under one first-level category and reads a single one,
 * always scoped to the member.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpProductClass2Service
    {
        public static DataSet GetList_1(int corpProductClass1_ID, int userInfo_ID)
        {
            // Both parent and member must match, so a parent id of another member returns no rows;
            // ordered by OrderNum then id.
            return DbHelper.Query("SELECT id, Title, CorpProductClass1_ID FROM CorpProductClass2 WHERE CorpProductClass1_ID=@Class1 AND UserInfo_ID=@UserInfo_ID ORDER BY OrderNum, id",
                DbHelper.P("@Class1", corpProductClass1_ID), DbHelper.P("@UserInfo_ID", userInfo_ID));
        }

        public static Model.CorpProductClass2 Get_1(int corpProductClass2_ID, int userInfo_ID)
        {
            // Passes "*" so every mapped column is filled.
            return Get_9(corpProductClass2_ID, userInfo_ID, "*");
        }

        public static Model.CorpProductClass2 Get_9(int corpProductClass2_ID, int userInfo_ID, string fields)
        {
            // A miss gives an empty entity whose ID is 0.
            return DbHelper.Get<Model.CorpProductClass2>("SELECT " + fields + " FROM CorpProductClass2 WHERE id=@id AND UserInfo_ID=@UserInfo_ID",
                DbHelper.P("@id", corpProductClass2_ID), DbHelper.P("@UserInfo_ID", userInfo_ID));
        }
    }
}
