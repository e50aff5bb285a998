/*
 * Lists the first images of an image category and reads a single image, each scoped by language
 * version and member.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpSingleClassImageService
    {
        /// <summary>图片类别（ValueNum）的前 topCount 张图片</summary>
        public static DataSet GetList_2(int languageVersion, int corpSingleClassImageClass1_ValueNum, int userInfo_ID, int topCount)
        {
            // topCount is passed as a LIMIT parameter, so 0 returns no rows; order is OrderNum
            // then id.
            return DbHelper.Query("SELECT id, Title FROM CorpSingleClassImage WHERE LanguageVersion=@LanguageVersion AND CorpSingleClassImageClass1_ValueNum=@ValueNum AND UserInfo_ID=@UserInfo_ID ORDER BY OrderNum, id LIMIT @top",
                DbHelper.P("@LanguageVersion", languageVersion), DbHelper.P("@ValueNum", corpSingleClassImageClass1_ValueNum), DbHelper.P("@UserInfo_ID", userInfo_ID), DbHelper.P("@top", topCount));
        }

        public static Model.CorpSingleClassImage Get_1(int id, int languageVersion, int userInfo_ID)
        {
            // Find returns null when the image is absent, in another language or another member's,
            // unlike Get's empty entity.
            return DbHelper.Find<Model.CorpSingleClassImage>("SELECT * FROM CorpSingleClassImage WHERE id=@id AND LanguageVersion=@LanguageVersion AND UserInfo_ID=@UserInfo_ID",
                DbHelper.P("@id", id), DbHelper.P("@LanguageVersion", languageVersion), DbHelper.P("@UserInfo_ID", userInfo_ID));
        }
    }
}
