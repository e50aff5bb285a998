/*
 * Lists the items of one shutter category for a member and language version, returning only title,
 * file name and link, ordered by OrderNum and then id.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpFontShutterService
    {
        public static DataSet GetList_1(int corpFontShutterClass1_ValueNum, int userInfo_ID, int languageVersion)
        {
            return DbHelper.Query("SELECT Title, FileName, Url FROM CorpFontShutter WHERE CorpFontShutterClass1_ValueNum=@ValueNum AND UserInfo_ID=@UserInfo_ID AND LanguageVersion=@LanguageVersion ORDER BY OrderNum, id",
                DbHelper.P("@ValueNum", corpFontShutterClass1_ValueNum), DbHelper.P("@UserInfo_ID", userInfo_ID), DbHelper.P("@LanguageVersion", languageVersion));
        }
    }
}
