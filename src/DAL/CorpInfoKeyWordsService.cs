/*
 * Backs company-name keyword search: prefix suggestions, related keywords, lookup by exact text,
 * and storage of the search count. Unlike BuyInfoKeyWordsService, matching here is case-sensitive,
 * and the related list includes the keyword itself.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpInfoKeyWordsService
    {
        /// <summary>以 keyWord 开头的关键词，搜索多的在前（fields 可带 top N）</summary>
        public static DataSet GetList_1(string keyWord, string fields)
        {
            return DbHelper.Query("SELECT " + fields + " FROM CorpInfoKeyWords WHERE strpos(KeyWords, @kw)=1 ORDER BY SearchCount DESC, id", DbHelper.P("@kw", keyWord));
        }

        /// <summary>相关关键词：含 keyWords 的关键词</summary>
        public static DataSet GetList_3(string keyWords, int topCount)
        {
            // A plain containment test, so the queried keyword appears among its own related
            // words.
            return DbHelper.Query("SELECT id, KeyWords FROM CorpInfoKeyWords WHERE strpos(KeyWords, @kw)>0 ORDER BY SearchCount DESC, id LIMIT @top",
                DbHelper.P("@kw", keyWords), DbHelper.P("@top", topCount));
        }

        public static Model.CorpInfoKeyWords Get_8(string keyWords, string fields)
        {
            return DbHelper.Get<Model.CorpInfoKeyWords>("SELECT " + fields + " FROM CorpInfoKeyWords WHERE KeyWords=@kw", DbHelper.P("@kw", keyWords));
        }

        public static void Modify(int searchCount, int id)
        {
            // Writes the given count over the stored one; it does not add to it.
            DbHelper.Execute("UPDATE CorpInfoKeyWords SET SearchCount=@count WHERE id=@id", DbHelper.P("@count", searchCount), DbHelper.P("@id", id));
        }
    }
}
