/*
 * Looks up a member's shutter category by its ValueNum. The same ValueNum can recur for each
 * member and language, so all three keys are needed to pick one row.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpFontShutterClass1Service
    {
        public static Model.CorpFontShutterClass1 Get_1(int corpFontShutterClass1_ValueNum, int userInfo_ID, int languageVersion)
        {
            return DbHelper.Get<Model.CorpFontShutterClass1>("SELECT * FROM CorpFontShutterClass1 WHERE ValueNum=@ValueNum AND UserInfo_ID=@UserInfo_ID AND LanguageVersion=@LanguageVersion",
                DbHelper.P("@ValueNum", corpFontShutterClass1_ValueNum), DbHelper.P("@UserInfo_ID", userInfo_ID), DbHelper.P("@LanguageVersion", languageVersion));
        }
    }
}
