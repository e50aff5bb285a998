/*
 * Reads a member's products as paged lists, plain lists and single entities, and counts them.
 * GetList_1 builds the filter table that GetPageSource and DALUtil.Where need. Get_1 and Get_2 are
 * column presets over Get_9.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpProductService
    {
        /// <summary>会员（当前语言）的产品，第 pageIndex 页，每页 pageSize 条</summary>
        public static DataSet GetList_1(int userInfo_ID, int languageVersion, int pageIndex, int pageSize)
        {
            // Both keys are required, because DALUtil.Where always emits their placeholders; no
            // other filters are added, so every class of the language is listed.
            Hashtable where = new Hashtable();
            where.Add("UserInfo_ID", userInfo_ID);
            where.Add("LanguageVersion", languageVersion);
            return GetPageSource(pageIndex, pageSize, where);
        }
        /// <summary>会员的其他产品（不含 id），新的在前</summary>
        public static DataSet GetList_2(int id, int userInfo_ID, string fields)
        {
            // Excludes the given product, e.g. id 7 lists every other product of the member,
            // newest id first.
            return DbHelper.Query("SELECT " + fields + " FROM CorpProduct WHERE UserInfo_ID=@UserInfo_ID AND id<>@id ORDER BY id DESC",
                DbHelper.P("@id", id), DbHelper.P("@UserInfo_ID", userInfo_ID));
        }

        /// <summary>某会员的产品，新的在前</summary>
        public static DataSet GetList_3(int userInfo_ID, string fields)
        {
            return DbHelper.Query("SELECT " + fields + " FROM CorpProduct WHERE UserInfo_ID=@UserInfo_ID ORDER BY id DESC", DbHelper.P("@UserInfo_ID", userInfo_ID));
        }
        /// <summary>一页产品（页码从 1 起），按排序号、新的在前</summary>
        public static DataSet GetPageSource(int currentPageIndex, int pageSize, Hashtable where)
        {
            // Paging is ordered by OrderNum DESC then id DESC, so higher order numbers come first.
            return DALUtil.Page("SELECT id, Title, SimpleDescription, AddDate, UserInfo_ID, CorpProductClass1_ID, CorpProductClass2_ID, CorpProductClass3_ID FROM CorpProduct", where, " ORDER BY OrderNum DESC, id DESC", currentPageIndex, pageSize);
        }
        public static Model.CorpProduct Get_1(int id, int userInfo_ID)
        {
            return Get_9(id, userInfo_ID, "*");
        }
        public static Model.CorpProduct Get_2(int id, int userInfo_ID)
        {
            // Only id and Title are filled; other properties keep their defaults.
            return Get_9(id, userInfo_ID, "id,Title");
        }
        public static Model.CorpProduct Get_9(int id, int userInfo_ID, string fields)
        {
            // A miss gives an empty entity with ID 0, not null.
            return DbHelper.Get<Model.CorpProduct>("SELECT " + fields + " FROM CorpProduct WHERE id=@id AND UserInfo_ID=@UserInfo_ID",
                DbHelper.P("@id", id), DbHelper.P("@UserInfo_ID", userInfo_ID));
        }
        public static int RecordCount(Hashtable where)
        {
            // Uses the same where rules as GetPageSource, so the total matches the pages.
            return DALUtil.Count("CorpProduct", where);
        }
    }
}
