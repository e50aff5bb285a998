/*
 * Backs buy-information keyword search. It offers suggestions by substring, related keywords,
 * lookup of one keyword by exact text, and storage of its search count. Modify overwrites
 * SearchCount with the value it is given rather than adding to it.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class BuyInfoKeyWordsService
    {
        /// <summary>含输入文字的关键词（搜索框提示），搜索多的在前</summary>
        public static DataSet GetList_1(string keyWord, string fields)
        {
            // lower() on both sides makes the match ignore case, so "ABC" matches the input "bc".
            return DbHelper.Query("SELECT " + fields + " FROM BuyInfoKeyWords WHERE strpos(lower(KeyWords), lower(@kw)) > 0 ORDER BY SearchCount DESC, id",
                DbHelper.P("@kw", keyWord));
        }

        /// <summary>相关关键词：含该词的其他关键词</summary>
        public static DataSet GetList_3(string keyWords, int topCount)
        {
            // The exact keyword itself is left out of its own related list.
            return DbHelper.Query("SELECT id, KeyWords FROM BuyInfoKeyWords WHERE strpos(lower(KeyWords), lower(@kw)) > 0 AND KeyWords<>@kw ORDER BY SearchCount DESC, id LIMIT @top",
                DbHelper.P("@kw", keyWords), DbHelper.P("@top", topCount));
        }

        public static Model.BuyInfoKeyWords Get_8(string keyWords, string fields)
        {
            // Unlike the suggestion queries, this lookup needs the exact text, including case.
            return DbHelper.Get<Model.BuyInfoKeyWords>("SELECT " + fields + " FROM BuyInfoKeyWords WHERE KeyWords=@kw", DbHelper.P("@kw", keyWords));
        }

        /// <summary>记下搜索次数</summary>
        public static void Modify(int searchCount, int id)
        {
            DbHelper.Execute("UPDATE BuyInfoKeyWords SET SearchCount=@SearchCount WHERE id=@id", DbHelper.P("@SearchCount", searchCount), DbHelper.P("@id", id));
        }
    }
}
