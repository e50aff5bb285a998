/*
 * Reads a member's banners for one site section and language version. The shared Where fragment
 * and Parms keep the list, first-row and count queries on the same filter. GetList_1 takes
 * userInfo_ID first while Get_1 and RecordCount take valueNum first, so each passes its arguments
 * to Parms by position.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpFrontBannerService
    {
        private const string Where = " FROM CorpFrontBanner WHERE UserInfo_ID=@UserInfo_ID AND CorpSiteSections_ValueNum=@ValueNum AND LanguageVersion=@LanguageVersion";

        private static SqlParameter[] Parms(int valueNum, int userInfo_ID, int languageVersion)
        {
            return new SqlParameter[] { DbHelper.P("@ValueNum", valueNum), DbHelper.P("@UserInfo_ID", userInfo_ID), DbHelper.P("@LanguageVersion", languageVersion) };
        }

        /// <summary>栏目（CorpSiteSections_ValueNum）的横幅</summary>
        public static DataSet GetList_1(int userInfo_ID, int valueNum, int languageVersion)
        {
            // Only the columns needed to draw a banner are selected.
            return DbHelper.Query("SELECT FileName, Url, Width, Height" + Where + " ORDER BY OrderNum, id", Parms(valueNum, userInfo_ID, languageVersion));
        }

        public static Model.CorpFrontBanner Get_1(int valueNum, int userInfo_ID, int languageVersion)
        {
            // Find gets the same filter and order as GetList_1 but with every column.
            return DbHelper.Find<Model.CorpFrontBanner>("SELECT *" + Where + " ORDER BY OrderNum, id", Parms(valueNum, userInfo_ID, languageVersion));
        }

        public static int RecordCount(int valueNum, int userInfo_ID, int languageVersion)
        {
            // Counts the rows GetList_1 would return without loading them.
            return DbHelper.Count("SELECT count(*)" + Where, Parms(valueNum, userInfo_ID, languageVersion));
        }
    }
}
