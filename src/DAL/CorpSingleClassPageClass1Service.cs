/*
 * Reads one page category by ValueNum, language version and member, mapping only the requested
 * columns into an entity that stays empty on a miss.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpSingleClassPageClass1Service
    {
        public static Model.CorpSingleClassPageClass1 Get_9(int valueNum, int languageVersion, int userInfo_ID, string fields)
        {
            // Returns the first matching row; no match leaves every property at its default.
            return DbHelper.Get<Model.CorpSingleClassPageClass1>("SELECT " + fields + " FROM CorpSingleClassPageClass1 WHERE ValueNum=@ValueNum AND LanguageVersion=@LanguageVersion AND UserInfo_ID=@UserInfo_ID",
                DbHelper.P("@ValueNum", valueNum), DbHelper.P("@LanguageVersion", languageVersion), DbHelper.P("@UserInfo_ID", userInfo_ID));
        }
    }
}
