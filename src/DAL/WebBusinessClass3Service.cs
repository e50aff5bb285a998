/*
 * Lists the third-level web business classes under one second-level class, ordered by OrderNum
 * with id breaking ties.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class WebBusinessClass3Service
    {
        public static DataSet GetList_2(int webBusinessClass2_ID)
        {
            return DbHelper.Query("SELECT * FROM WebBusinessClass3 WHERE WebBusinessClass2_ID=@id ORDER BY OrderNum, id", DbHelper.P("@id", webBusinessClass2_ID));
        }
    }
}
