using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class InfoService
    {
        public static Model.Info Get_7(int id, int userInfo_ID, string fields) { throw new NotImplementedException(); }
        public static Model.Info Get_8(int infoId, string fields) { throw new NotImplementedException(); }
        public static Model.Info Get_9(int id, string fields)
        {
            return DbHelper.Get<Model.Info>("SELECT " + fields + " FROM Info WHERE id=@id", DbHelper.P("@id", id));
        }
        public static void Modify(SqlParameter[] parms, int infoId) { }
        public static void Modify2(int viewsCount, int infoId) { }
    }
}
