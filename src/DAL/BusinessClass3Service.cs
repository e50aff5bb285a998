/*
 * Reads third-level business classes under a BusinessClass2: all children, the first topCount of
 * them, or one row by id. Get_1 loads every column through Get_9.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class BusinessClass3Service
    {
        public static DataSet GetList_1(int businessClass2_ID)
        {
            return DbHelper.Query("SELECT * FROM BusinessClass3 WHERE BusinessClass2_ID=@id ORDER BY OrderNum, id", DbHelper.P("@id", businessClass2_ID));
        }

        public static DataSet GetList_2(int businessClass2_ID, int topCount)
        {
            // The same ordering as GetList_1 applies before LIMIT, so topCount 3 gives that list's
            // first three rows.
            return DbHelper.Query("SELECT * FROM BusinessClass3 WHERE BusinessClass2_ID=@id ORDER BY OrderNum, id LIMIT @top",
                DbHelper.P("@id", businessClass2_ID), DbHelper.P("@top", topCount));
        }

        public static Model.BusinessClass3 Get_1(int businessClass3_ID)
        {
            return Get_9(businessClass3_ID, "*");
        }

        public static Model.BusinessClass3 Get_9(int businessClass3_ID, string fields)
        {
            return DbHelper.Get<Model.BusinessClass3>("SELECT " + fields + " FROM BusinessClass3 WHERE id=@id", DbHelper.P("@id", businessClass3_ID));
        }
    }
}
