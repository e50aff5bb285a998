/*
 * Lists a member's friendship links for one language version, title and URL only, ordered by
 * OrderNum and then id.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpFriendshipUrlService
    {
        public static DataSet GetList_1(int userInfo_ID, int languageVersion)
        {
            return DbHelper.Query("SELECT Title, Url FROM CorpFriendshipUrl WHERE UserInfo_ID=@UserInfo_ID AND LanguageVersion=@LanguageVersion ORDER BY OrderNum, id",
                DbHelper.P("@UserInfo_ID", userInfo_ID), DbHelper.P("@LanguageVersion", languageVersion));
        }
    }
}
