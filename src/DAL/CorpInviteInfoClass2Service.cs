/*
 * Fetches one second-level invite category by id, scoped to its owning member; a miss or a foreign
 * row yields an empty entity with ID 0.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpInviteInfoClass2Service
    {
        public static Model.CorpInviteInfoClass2 Get_1(int corpInviteInfoClass2_ID, int userInfo_ID)
        {
            return DbHelper.Get<Model.CorpInviteInfoClass2>("SELECT * FROM CorpInviteInfoClass2 WHERE id=@id AND UserInfo_ID=@UserInfo_ID",
                DbHelper.P("@id", corpInviteInfoClass2_ID), DbHelper.P("@UserInfo_ID", userInfo_ID));
        }
    }
}
