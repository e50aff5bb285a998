/*
 * Lists a member's news a page at a time, counts it with the same filters and reads one item by id
 * and member.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpNewsService
    {
        /// <summary>一页新闻（页码从 1 起），新的在前</summary>
        public static DataSet GetPageSource(int currentPageIndex, int pageSize, Hashtable where)
        {
            // The where table needs UserInfo_ID and LanguageVersion; id DESC orders items added at
            // the same AddDate.
            return DALUtil.Page("SELECT id, Title, AddDate, CorpNewsClass1_ID, CorpNewsClass2_ID, UserInfo_ID FROM CorpNews", where, " ORDER BY AddDate DESC, id DESC", currentPageIndex, pageSize);
        }

        public static Model.CorpNews Get_1(int id, int userInfo_ID)
        {
            return DbHelper.Get<Model.CorpNews>("SELECT * FROM CorpNews WHERE id=@id AND UserInfo_ID=@UserInfo_ID",
                DbHelper.P("@id", id), DbHelper.P("@UserInfo_ID", userInfo_ID));
        }

        public static int RecordCount(Hashtable where)
        {
            // Applies the filters that GetPageSource applies, so count and pages agree.
            return DALUtil.Count("CorpNews", where);
        }
    }
}
