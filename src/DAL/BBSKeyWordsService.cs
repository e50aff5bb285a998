/*
 * Feeds search-box suggestions from BBSKeyWords.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class BBSKeyWordsService
    {
        /// <summary>以输入开头的关键词（搜索框提示），常搜的在前</summary>
        public static DataSet GetList_1(string keyWord, string fields)
        {
            // strpos equal to 1 means the keyword starts with the input, case-sensitively; rows
            // with the same SearchCount are ordered by id.
            return DbHelper.Query("SELECT " + fields + " FROM BBSKeyWords WHERE strpos(KeyWords, @KeyWords)=1 ORDER BY SearchCount DESC, id",
                DbHelper.P("@KeyWords", keyWord));
        }
    }
}
