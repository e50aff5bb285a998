/*
 * Fetches one first-level invite category by id, scoped to its owning member, so a category of
 * another member reads as an empty entity with ID 0.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpInviteInfoClass1Service
    {
        public static Model.CorpInviteInfoClass1 Get_1(int corpInviteInfoClass1_ID, int userInfo_ID)
        {
            return DbHelper.Get<Model.CorpInviteInfoClass1>("SELECT * FROM CorpInviteInfoClass1 WHERE id=@id AND UserInfo_ID=@UserInfo_ID",
                DbHelper.P("@id", corpInviteInfoClass1_ID), DbHelper.P("@UserInfo_ID", userInfo_ID));
        }
    }
}
