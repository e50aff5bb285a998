/*
 * Serves search-box keyword suggestions and related keywords ranked by search count, looks up an
 * exact keyword and stores a new search count.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class InfoKeyWordsService
    {
        /// <summary>以输入开头的关键词（搜索框提示），常搜的在前</summary>
        public static DataSet GetList_1(string keyWord, string fields)
        {
            // strpos is 1-based and gives 0 when the text is absent, so "=1" keeps prefixes: for
            // "car", "cart" matches but "racecar" does not.
            return DbHelper.Query("SELECT " + fields + " FROM InfoKeyWords WHERE strpos(KeyWords, @KeyWords)=1 ORDER BY SearchCount DESC, id",
                DbHelper.P("@KeyWords", keyWord));
        }

        /// <summary>含有该词的相关关键词</summary>
        public static DataSet GetList_3(string keyWords, int topCount)
        {
            // ">0" keeps any keyword that contains the text, so "racecar" matches "car" here; at
            // most topCount rows come back.
            return DbHelper.Query("SELECT id,KeyWords,SearchCount FROM InfoKeyWords WHERE strpos(KeyWords, @KeyWords)>0 ORDER BY SearchCount DESC, id LIMIT @top",
                DbHelper.P("@KeyWords", keyWords), DbHelper.P("@top", topCount));
        }

        public static Model.InfoKeyWords Get_8(string keyWords, string fields)
        {
            // Exact match; a miss gives an empty entity with ID 0.
            return DbHelper.Get<Model.InfoKeyWords>("SELECT " + fields + " FROM InfoKeyWords WHERE KeyWords=@KeyWords", DbHelper.P("@KeyWords", keyWords));
        }

        /// <summary>搜索次数</summary>
        public static void Modify(int searchCount, int id)
        {
            // Stores the given total rather than adding to it, so the caller passes the new count;
            // an unknown id changes no row.
            DbHelper.Execute("UPDATE InfoKeyWords SET SearchCount=@SearchCount WHERE id=@id", DbHelper.P("@SearchCount", searchCount), DbHelper.P("@id", id));
        }
    }
}
