/*
 * Reads one image category chosen by its ValueNum within a language version and member, filling
 * only the requested columns; a miss gives an empty entity.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpSingleClassImageClass1Service
    {
        public static Model.CorpSingleClassImageClass1 Get_9(int corpSingleClassImageClass1_ValueNum, int languageVersion, int userInfo_ID, string fields)
        {
            // Only the listed columns are mapped; a miss leaves every property at its default.
            return DbHelper.Get<Model.CorpSingleClassImageClass1>("SELECT " + fields + " FROM CorpSingleClassImageClass1 WHERE ValueNum=@ValueNum AND LanguageVersion=@LanguageVersion AND UserInfo_ID=@UserInfo_ID",
                DbHelper.P("@ValueNum", corpSingleClassImageClass1_ValueNum), DbHelper.P("@LanguageVersion", languageVersion), DbHelper.P("@UserInfo_ID", userInfo_ID));
        }
    }
}
