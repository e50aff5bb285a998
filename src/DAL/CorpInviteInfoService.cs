/*
 * Lists and counts a member's job postings through DALUtil, whose shared WHERE builder makes a
 * page and its total agree. Single postings are read by id and member.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpInviteInfoService
    {
        /// <summary>一页招聘信息（页码从 1 起），新的在前</summary>
        public static DataSet GetPageSource(int currentPageIndex, int pageSize, Hashtable where)
        {
            // The where table must hold UserInfo_ID and LanguageVersion, which the generated SQL
            // always references; id DESC breaks ties between equal AddDate values so paging stays
            // stable.
            return DALUtil.Page("SELECT id, Title, AddDate, CorpInviteInfoClass1_ID, CorpInviteInfoClass2_ID, UserInfo_ID FROM CorpInviteInfo", where, " ORDER BY AddDate DESC, id DESC", currentPageIndex, pageSize);
        }

        public static Model.CorpInviteInfo Get_1(int id, int userInfo_ID)
        {
            return DbHelper.Get<Model.CorpInviteInfo>("SELECT * FROM CorpInviteInfo WHERE id=@id AND UserInfo_ID=@UserInfo_ID",
                DbHelper.P("@id", id), DbHelper.P("@UserInfo_ID", userInfo_ID));
        }

        public static int RecordCount(Hashtable where)
        {
            // Uses the same filter rules as GetPageSource, so the count can size its pages.
            return DALUtil.Count("CorpInviteInfo", where);
        }
    }
}
