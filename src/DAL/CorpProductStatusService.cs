/*
 * Reads one product status by id, language version and member, returning an empty entity with ID 0
 * if any of the three doesn't match.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpProductStatusService
    {
        public static Model.CorpProductStatus Get_1(int corpProductStatus_ID, int languageVersion, int userInfo_ID)
        {
            return DbHelper.Get<Model.CorpProductStatus>("SELECT * FROM CorpProductStatus WHERE id=@id AND LanguageVersion=@LanguageVersion AND UserInfo_ID=@UserInfo_ID",
                DbHelper.P("@id", corpProductStatus_ID), DbHelper.P("@LanguageVersion", languageVersion), DbHelper.P("@UserInfo_ID", userInfo_ID));
        }
    }
}
