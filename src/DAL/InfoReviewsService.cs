/*
 * Stores and pages the reviews of Info items. Add inserts a row from caller-built parameters.
 * GetPageSource and RecordCount both select the reviews of the one Info_ID in the where table;
 * pages list the newest AddDate first, with the higher id first on ties.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class InfoReviewsService
    {
        public static int Add(SqlParameter[] parms)
        {
            return DbHelper.Insert("InfoReviews", parms);
        }

        /// <summary>一篇资讯的评论，新的在前</summary>
        public static DataSet GetPageSource(int currentPageIndex, int pageSize, Hashtable where)
        {
            return DbHelper.Page("SELECT * FROM InfoReviews WHERE Info_ID=@Info_ID ORDER BY AddDate DESC, id DESC", currentPageIndex, pageSize,
                DbHelper.P("@Info_ID", where["Info_ID"]));
        }

        public static int RecordCount(Hashtable where)
        {
            // Uses the same Info_ID filter as GetPageSource, so the pager's total matches its
            // pages.
            return DbHelper.Count("SELECT count(*) FROM InfoReviews WHERE Info_ID=@Info_ID", DbHelper.P("@Info_ID", where["Info_ID"]));
        }
    }
}
