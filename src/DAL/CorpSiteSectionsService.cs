/*
 * Lists the navigation sections of a member's site for one language version, with the caller
 * choosing the columns.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpSiteSectionsService
    {
        /// <summary>会员网站的栏目（导航），按顺序</summary>
        public static DataSet GetList_2(int userInfo_ID, int languageVersion, string fields)
        {
            // Only the given columns are fetched; OrderNum sets menu order and id breaks ties.
            return DbHelper.Query("SELECT " + fields + " FROM CorpSiteSections WHERE UserInfo_ID=@UserInfo_ID AND LanguageVersion=@LanguageVersion ORDER BY OrderNum, id",
                DbHelper.P("@UserInfo_ID", userInfo_ID), DbHelper.P("@LanguageVersion", languageVersion));
        }
    }
}
