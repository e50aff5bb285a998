/*
 * Lists the fourth-level web business classes under one third-level class, ordered by OrderNum
 * with id breaking ties.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class WebBusinessClass4Service
    {
        public static DataSet GetList_1(int webBusinessClass3_ID)
        {
            return DbHelper.Query("SELECT * FROM WebBusinessClass4 WHERE WebBusinessClass3_ID=@id ORDER BY OrderNum, id", DbHelper.P("@id", webBusinessClass3_ID));
        }
    }
}
