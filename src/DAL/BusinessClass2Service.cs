/*
 * Reads second-level business classes, which hang under a BusinessClass1 through
 * BusinessClass1_ID. The methods return all children of one parent, the first topCount of them, or
 * one row by id with either all columns or the caller's list.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class BusinessClass2Service
    {
        public static DataSet GetList_1(int businessClass1_ID)
        {
            return DbHelper.Query("SELECT * FROM BusinessClass2 WHERE BusinessClass1_ID=@id ORDER BY OrderNum, id", DbHelper.P("@id", businessClass1_ID));
        }

        public static DataSet GetList_2(int businessClass1_ID, int topCount)
        {
            // Uses the same ordering as GetList_1 before LIMIT, so GetList_2 returns the leading
            // rows of that list.
            return DbHelper.Query("SELECT * FROM BusinessClass2 WHERE BusinessClass1_ID=@id ORDER BY OrderNum, id LIMIT @top",
                DbHelper.P("@id", businessClass1_ID), DbHelper.P("@top", topCount));
        }

        public static Model.BusinessClass2 Get_1(int businessClass2_ID)
        {
            // Get_1 and Get_2 both fetch all columns through Get_9 and return the same result.
            return Get_9(businessClass2_ID, "*");
        }

        public static Model.BusinessClass2 Get_2(int businessClass2_ID)
        {
            return Get_9(businessClass2_ID, "*");
        }

        public static Model.BusinessClass2 Get_9(int businessClass2_ID, string fields)
        {
            return DbHelper.Get<Model.BusinessClass2>("SELECT " + fields + " FROM BusinessClass2 WHERE id=@id", DbHelper.P("@id", businessClass2_ID));
        }
    }
}
