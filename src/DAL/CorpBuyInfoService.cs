/*
 * Loads one buy post only when both id and UserInfo_ID match, so a post id under another member
 * finds no row.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpBuyInfoService
    {
        public static Model.CorpBuyInfo Get_9(int id, int userInfo_ID, string fields)
        {
            return DbHelper.Get<Model.CorpBuyInfo>("SELECT " + fields + " FROM CorpBuyInfo WHERE id=@id AND UserInfo_ID=@UserInfo_ID",
                DbHelper.P("@id", id), DbHelper.P("@UserInfo_ID", userInfo_ID));
        }
    }
}
