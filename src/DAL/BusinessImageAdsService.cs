/*
 * Lists the image ads of one top-level business class, ordered by OrderNum and then id.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class BusinessImageAdsService
    {
        public static DataSet GetList_1(int businessClass1_ID)
        {
            return DbHelper.Query("SELECT * FROM BusinessImageAds WHERE BusinessClass1_ID=@id ORDER BY OrderNum, id", DbHelper.P("@id", businessClass1_ID));
        }
    }
}
