/*
 * Reads the top level of the business classification: the whole list in OrderNum, id order, or one
 * row by id.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class BusinessClass1Service
    {
        public static DataSet GetList_1()
        {
            return DbHelper.Query("SELECT * FROM BusinessClass1 ORDER BY OrderNum, id");
        }

        public static Model.BusinessClass1 Get_1(int businessClass1_ID)
        {
            // Get_1 and Get_2 both fetch all columns through Get_9 and return the same result.
            return Get_9(businessClass1_ID, "*");
        }

        public static Model.BusinessClass1 Get_2(int businessClass1_ID)
        {
            return Get_9(businessClass1_ID, "*");
        }

        public static Model.BusinessClass1 Get_9(int businessClass1_ID, string fields)
        {
            return DbHelper.Get<Model.BusinessClass1>("SELECT " + fields + " FROM BusinessClass1 WHERE id=@id", DbHelper.P("@id", businessClass1_ID));
        }
    }
}
