/*
 * Reads one first-level news category by id and member, either whole or limited to chosen columns;
 * a miss yields an empty entity with ID 0.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpNewsClass1Service
    {
        public static Model.CorpNewsClass1 Get_1(int corpNewsClass1_ID, int userInfo_ID)
        {
            // "*" fills every column the table has that maps to a property.
            return Get_9(corpNewsClass1_ID, userInfo_ID, "*");
        }

        public static Model.CorpNewsClass1 Get_9(int corpNewsClass1_ID, int userInfo_ID, string fields)
        {
            // Only the listed columns are set; other properties keep their defaults.
            return DbHelper.Get<Model.CorpNewsClass1>("SELECT " + fields + " FROM CorpNewsClass1 WHERE id=@id AND UserInfo_ID=@UserInfo_ID",
                DbHelper.P("@id", corpNewsClass1_ID), DbHelper.P("@UserInfo_ID", userInfo_ID));
        }
    }
}
