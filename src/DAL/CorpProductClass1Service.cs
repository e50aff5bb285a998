/*
 * Reads a member's first-level product categories as lists, as a case-insensitive column map or as
 * an entity.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpProductClass1Service
    {
        public static DataSet GetList_1(int userInfo_ID, int languageVersion)
        {
            // Returns only id and Title, ordered by OrderNum then id.
            return GetList_9(userInfo_ID, languageVersion, "id,Title");
        }

        public static DataSet GetList_9(int userInfo_ID, int languageVersion, string fields)
        {
            return DbHelper.Query("SELECT " + fields + " FROM CorpProductClass1 WHERE UserInfo_ID=@UserInfo_ID AND LanguageVersion=@LanguageVersion ORDER BY OrderNum, id",
                DbHelper.P("@UserInfo_ID", userInfo_ID), DbHelper.P("@LanguageVersion", languageVersion));
        }

        /// <summary>一行的各列（列名不区分大小写）</summary>
        public static Hashtable Get_0(int corpProductClass1_ID, int userInfo_ID)
        {
            // The ignore-case comparer lets callers read a column as "title" or "Title" alike.
            Hashtable ht = new Hashtable(StringComparer.OrdinalIgnoreCase);
            DataTable dt = DbHelper.Query("SELECT * FROM CorpProductClass1 WHERE id=@id AND UserInfo_ID=@UserInfo_ID",
                DbHelper.P("@id", corpProductClass1_ID), DbHelper.P("@UserInfo_ID", userInfo_ID)).Tables[0];
            // No matching row leaves the table empty; should several rows match, later rows
            // overwrite earlier values.
            foreach (DataRow dr in dt.Rows)
            {
                foreach (DataColumn col in dt.Columns)
                {
                    // DBNull values are stored as they are, not converted to null.
                    ht[col.ColumnName] = dr[col];
                }
            }
            return ht;
        }

        public static Model.CorpProductClass1 Get_1(int corpProductClass1_ID, int userInfo_ID)
        {
            // Unlike Get, Find returns null when the category is missing or belongs to another
            // member.
            return DbHelper.Find<Model.CorpProductClass1>("SELECT * FROM CorpProductClass1 WHERE id=@id AND UserInfo_ID=@UserInfo_ID",
                DbHelper.P("@id", corpProductClass1_ID), DbHelper.P("@UserInfo_ID", userInfo_ID));
        }
    }
}
