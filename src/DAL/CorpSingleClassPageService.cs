/*
 * Lists the id and Title of every page in one page category for a member and language, in display
 * order.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpSingleClassPageService
    {
        public static DataSet GetList_1(int languageVersion, int valueNum, int userInfo_ID)
        {
            // The category is matched by its ValueNum, not its id; order is OrderNum then id.
            return DbHelper.Query("SELECT id, Title FROM CorpSingleClassPage WHERE LanguageVersion=@LanguageVersion AND CorpSingleClassPageClass1_ValueNum=@ValueNum AND UserInfo_ID=@UserInfo_ID ORDER BY OrderNum, id",
                DbHelper.P("@LanguageVersion", languageVersion), DbHelper.P("@ValueNum", valueNum), DbHelper.P("@UserInfo_ID", userInfo_ID));
        }
    }
}
