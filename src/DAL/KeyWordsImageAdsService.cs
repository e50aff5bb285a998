/*
 * Lists the image ads tied to an exact keyword, in OrderNum order with id breaking ties.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class KeyWordsImageAdsService
    {
        public static DataSet GetList_1(string keyWords)
        {
            return DbHelper.Query("SELECT * FROM KeyWordsImageAds WHERE KeyWords=@kw ORDER BY OrderNum, id", DbHelper.P("@kw", keyWords));
        }
    }
}
