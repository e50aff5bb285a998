/*
 * Reads the entries of a web column (WebColumnsClass2_ID), always in the same order. Some methods
 * cap the list at a top count and some return it whole. Any of them can narrow it to one
 * first-level business class. Single reads return the head of such a narrowed list, or one entry
 * by id. Overloads without a fields argument pass "*".
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class WebColumnsInfoService
    {
        /// <summary>
        /// Shared by every list and by the single pick, so they all agree. For example, rows
        /// (OrderNum 1, id 4), (1, 9) and (0, 2) come out as ids 2, 9, 4.
        /// </summary>
        private const string Order = " ORDER BY OrderNum, id DESC";

        public static DataSet GetList_1(int webColumnsClass2_ID, int topCount)
        {
            return GetList_2(webColumnsClass2_ID, topCount, "*");
        }

        public static DataSet GetList_2(int webColumnsClass2_ID, int topCount, string fields)
        {
            // LIMIT @top keeps the first topCount rows of that order.
            return DbHelper.Query("SELECT " + fields + " FROM WebColumnsInfo WHERE WebColumnsClass2_ID=@id" + Order + " LIMIT @top",
                DbHelper.P("@id", webColumnsClass2_ID), DbHelper.P("@top", topCount));
        }

        /// <summary>栏目中某一行业的信息</summary>
        public static DataSet GetList_3(int webColumnsClass2_ID, int businessClass1_ID, int topCount, string fields)
        {
            return DbHelper.Query("SELECT " + fields + " FROM WebColumnsInfo WHERE WebColumnsClass2_ID=@id AND BusinessClass1_ID=@bc1" + Order + " LIMIT @top",
                DbHelper.P("@id", webColumnsClass2_ID), DbHelper.P("@bc1", businessClass1_ID), DbHelper.P("@top", topCount));
        }

        public static DataSet GetList_6(int webColumnsClass2_ID)
        {
            return GetList_7(webColumnsClass2_ID, "*");
        }

        public static DataSet GetList_7(int webColumnsClass2_ID, string fields)
        {
            return DbHelper.Query("SELECT " + fields + " FROM WebColumnsInfo WHERE WebColumnsClass2_ID=@id" + Order, DbHelper.P("@id", webColumnsClass2_ID));
        }

        public static DataSet GetList_8(int webColumnsClass2_ID, int businessClass1_ID, string fields)
        {
            return DbHelper.Query("SELECT " + fields + " FROM WebColumnsInfo WHERE WebColumnsClass2_ID=@id AND BusinessClass1_ID=@bc1" + Order,
                DbHelper.P("@id", webColumnsClass2_ID), DbHelper.P("@bc1", businessClass1_ID));
        }

        public static Model.WebColumnsInfo Get_8(int webColumnsClass2Image_ID, int businessClass1_ID, string fields)
        {
            // LIMIT 1 takes the entry that would head GetList_8's list for the same column and
            // class.
            return DbHelper.Get<Model.WebColumnsInfo>("SELECT " + fields + " FROM WebColumnsInfo WHERE WebColumnsClass2_ID=@id AND BusinessClass1_ID=@bc1" + Order + " LIMIT 1",
                DbHelper.P("@id", webColumnsClass2Image_ID), DbHelper.P("@bc1", businessClass1_ID));
        }

        public static Model.WebColumnsInfo Get_9(int webColumnsInfo_ID, string fields)
        {
            return DbHelper.Get<Model.WebColumnsInfo>("SELECT " + fields + " FROM WebColumnsInfo WHERE id=@id", DbHelper.P("@id", webColumnsInfo_ID));
        }
    }
}
