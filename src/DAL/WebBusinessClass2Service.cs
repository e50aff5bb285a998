/*
 * Lists the second-level web business classes under one first-level class, ordered by OrderNum
 * with id breaking ties.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class WebBusinessClass2Service
    {
        public static DataSet GetList_1(int webBusinessClass1_ID)
        {
            return DbHelper.Query("SELECT * FROM WebBusinessClass2 WHERE WebBusinessClass1_ID=@id ORDER BY OrderNum, id", DbHelper.P("@id", webBusinessClass1_ID));
        }
    }
}
