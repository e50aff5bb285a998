/*
 * Reads and updates single Info rows. Get_7 finds a row by id only if it also belongs to the given
 * member. Get_8 forwards to Get_9, which reads by id alone. Modify hands a parameter set to
 * DbHelper.Update for one id, and Modify2 writes only ViewsCount.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class InfoService
    {
        /// <summary>某会员发布的一篇资讯</summary>
        public static Model.Info Get_7(int id, int userInfo_ID, string fields)
        {
            // fields goes into the SQL text as given, for example "*" or a column list.
            return DbHelper.Get<Model.Info>("SELECT " + fields + " FROM Info WHERE id=@id AND UserInfo_ID=@UserInfo_ID",
                DbHelper.P("@id", id), DbHelper.P("@UserInfo_ID", userInfo_ID));
        }
        public static Model.Info Get_8(int infoId, string fields)
        {
            return Get_9(infoId, fields);
        }
        public static Model.Info Get_9(int id, string fields)
        {
            return DbHelper.Get<Model.Info>("SELECT " + fields + " FROM Info WHERE id=@id", DbHelper.P("@id", id));
        }
        public static void Modify(SqlParameter[] parms, int infoId)
        {
            DbHelper.Update("Info", parms, infoId);
        }
        /// <summary>浏览次数</summary>
        public static void Modify2(int viewsCount, int infoId)
        {
            // Writes the value given rather than adding to the stored count, so the caller works
            // out the new total.
            DbHelper.Execute("UPDATE Info SET ViewsCount=@ViewsCount WHERE id=@id", DbHelper.P("@ViewsCount", viewsCount), DbHelper.P("@id", infoId));
        }
    }
}
