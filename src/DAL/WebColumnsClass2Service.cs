/*
 * Reads one WebColumnsClass2 row with a column list chosen by the caller. Get_1 finds it by the
 * pair of its parent class ValueNum and its own ValueNum, matching codes rather than ids. Get_9
 * finds it by id.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class WebColumnsClass2Service
    {
        public static Model.WebColumnsClass2 Get_1(int webColumnsClass1_ValueNum, int valueNum, string fields)
        {
            return DbHelper.Get<Model.WebColumnsClass2>("SELECT " + fields + " FROM WebColumnsClass2 WHERE WebColumnsClass1_ValueNum=@class1 AND ValueNum=@value",
                DbHelper.P("@class1", webColumnsClass1_ValueNum), DbHelper.P("@value", valueNum));
        }

        public static Model.WebColumnsClass2 Get_9(int webColumnsClass2_ID, string fields)
        {
            return DbHelper.Get<Model.WebColumnsClass2>("SELECT " + fields + " FROM WebColumnsClass2 WHERE id=@id", DbHelper.P("@id", webColumnsClass2_ID));
        }
    }
}
