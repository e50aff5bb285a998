/*
 * Looks up one custom page of a member by language and ValueNum, returning null instead of an
 * empty entity when there is no match.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpPageService
    {
        public static Model.CorpPage Get_1(int userInfo_ID, int languageVersion, int valueNum)
        {
            // Find yields null on no rows; several matches return only the first.
            return DbHelper.Find<Model.CorpPage>("SELECT * FROM CorpPage WHERE UserInfo_ID=@UserInfo_ID AND LanguageVersion=@LanguageVersion AND ValueNum=@ValueNum",
                DbHelper.P("@UserInfo_ID", userInfo_ID), DbHelper.P("@LanguageVersion", languageVersion), DbHelper.P("@ValueNum", valueNum));
        }
    }
}
