/*
 * Lists the ads of one AdsColumnsClass2. GetList_2 caps the count with LIMIT, and GetList_7
 * returns every row.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class AdsColumnsInfoService
    {
        public static DataSet GetList_2(int adsColumnsClass2_ID, int topNum, string fields)
        {
            // Ties in OrderNum fall back to id, so both methods return the same order on every
            // call.
            return DbHelper.Query("SELECT " + fields + " FROM AdsColumnsInfo WHERE AdsColumnsClass2_ID=@id ORDER BY OrderNum, id LIMIT @top",
                DbHelper.P("@id", adsColumnsClass2_ID), DbHelper.P("@top", topNum));
        }

        public static DataSet GetList_7(int adsColumnsClass2_ID, string fields)
        {
            return DbHelper.Query("SELECT " + fields + " FROM AdsColumnsInfo WHERE AdsColumnsClass2_ID=@id ORDER BY OrderNum, id", DbHelper.P("@id", adsColumnsClass2_ID));
        }
    }
}
