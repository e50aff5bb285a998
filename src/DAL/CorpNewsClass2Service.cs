/*
 * Fetches one second-level news category by id, scoped to its member, returning an empty entity
 * with ID 0 when no row matches.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpNewsClass2Service
    {
        public static Model.CorpNewsClass2 Get_1(int corpNewsClass2_ID, int userInfo_ID)
        {
            return DbHelper.Get<Model.CorpNewsClass2>("SELECT * FROM CorpNewsClass2 WHERE id=@id AND UserInfo_ID=@UserInfo_ID",
                DbHelper.P("@id", corpNewsClass2_ID), DbHelper.P("@UserInfo_ID", userInfo_ID));
        }
    }
}
