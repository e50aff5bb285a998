/*
 * Reads and inserts a member's company-information rows, kept one per language version, through
 * DbHelper. The single-row lookups go through DbHelper.Get, so a miss yields an empty entity whose
 * ID is 0 rather than null.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpInfoService
    {
        public static int Add(SqlParameter[] parms)
        {
            // Each parameter name minus its '@' becomes a column name, and the value returned is
            // the id the insert produced.
            return DbHelper.Insert("CorpInfo", parms);
        }

        /// <summary>会员各语言版本的公司信息</summary>
        public static DataSet GetList_1(int userInfo_ID, string fields)
        {
            // The fields text goes verbatim into the select list, so only those columns are
            // filled.
            return DbHelper.Query("SELECT " + fields + " FROM CorpInfo WHERE UserInfo_ID=@UserInfo_ID ORDER BY LanguageVersion, id", DbHelper.P("@UserInfo_ID", userInfo_ID));
        }
        /// <summary>会员某语言版本的公司信息</summary>
        public static Model.CorpInfo Get_1(int userInfo_ID, int languageVersion)
        {
            // If the member has several rows for one language, the lowest id wins.
            return DbHelper.Get<Model.CorpInfo>("SELECT * FROM CorpInfo WHERE UserInfo_ID=@UserInfo_ID AND LanguageVersion=@LanguageVersion ORDER BY id",
                DbHelper.P("@UserInfo_ID", userInfo_ID), DbHelper.P("@LanguageVersion", languageVersion));
        }
        public static Model.CorpInfo Get_2(int languageVersion, int userInfo_ID)
        {
            return Get_1(userInfo_ID, languageVersion);
        }
        /// <summary>id 为 0 时按会员取公司信息</summary>
        public static Model.CorpInfo Get_9(int id, int userInfo_ID, string fields)
        {
            // With id 0 the clause "@id=0" matches every row, so the member's first row by
            // LanguageVersion then id is returned. A nonzero id must also belong to the member.
            return DbHelper.Get<Model.CorpInfo>("SELECT " + fields + " FROM CorpInfo WHERE (id=@id OR @id=0) AND UserInfo_ID=@UserInfo_ID ORDER BY LanguageVersion, id",
                DbHelper.P("@id", id), DbHelper.P("@UserInfo_ID", userInfo_ID));
        }
    }
}
