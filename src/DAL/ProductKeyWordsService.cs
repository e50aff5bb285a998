/*
 * Reads and updates the product search keyword table. Prefix matches feed the search box hints,
 * contained matches give related keywords, an exact match gives one row, and Modify writes a new
 * SearchCount. Lists put the most-searched keywords first, with id breaking ties.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    /// <summary>
    /// 供应信息搜索关键词（KeyWords, SearchCount）
    /// </summary>
    public static class ProductKeyWordsService
    {
        /// <summary>以输入开头的关键词（搜索框提示），搜索多的在前</summary>
        public static DataSet GetList_1(string keyWord, string fields)
        {
            // lower on both sides makes the prefix test ignore case; for example, input "Led"
            // matches "LED lamp".
            return DbHelper.Query("SELECT " + fields + " FROM ProductKeyWords WHERE starts_with(lower(KeyWords), lower(@kw)) ORDER BY SearchCount DESC, id",
                DbHelper.P("@kw", keyWord));
        }

        /// <summary>相关关键词：含该词的其他关键词</summary>
        public static DataSet GetList_2(string keyWords, int topCount)
        {
            // KeyWords<>@kw leaves out the keyword that exactly equals the input, and LIMIT @top
            // caps how many rows come back.
            return DbHelper.Query("SELECT id, KeyWords, SearchCount FROM ProductKeyWords WHERE strpos(lower(KeyWords), lower(@kw))>0 AND KeyWords<>@kw ORDER BY SearchCount DESC, id LIMIT @top",
                DbHelper.P("@kw", keyWords), DbHelper.P("@top", topCount));
        }

        public static Model.ProductKeyWords Get_8(string keyWords, string fields)
        {
            // ORDER BY id puts rows that share the same keyword in id order.
            return DbHelper.Get<Model.ProductKeyWords>("SELECT " + fields + " FROM ProductKeyWords WHERE KeyWords=@kw ORDER BY id", DbHelper.P("@kw", keyWords));
        }

        /// <summary>搜索次数</summary>
        public static void Modify(int searchCount, int id)
        {
            // Overwrites SearchCount with the value given; counting up is done by the caller.
            DbHelper.Execute("UPDATE ProductKeyWords SET SearchCount=@count WHERE id=@id", DbHelper.P("@count", searchCount), DbHelper.P("@id", id));
        }
    }
}
