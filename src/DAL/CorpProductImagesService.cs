/*
 * Finds the first image of a product, by OrderNum then id, for one member. Get_1 turns the empty
 * entity that DbHelper.Get gives on a miss into null.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpProductImagesService
    {
        public static Model.CorpProductImages Get_1(int corpProductId, int userInfo_ID)
        {
            Model.CorpProductImages model = Get_8(corpProductId, userInfo_ID, "*");
            // DbHelper.Get returns new T() when no row matches, so an ID of 0 marks "no image" and
            // becomes null.
            return model.ID > 0 ? model : null;
        }
        public static Model.CorpProductImages Get_8(int corpProductId, int userInfo_ID, string fields)
        {
            // LIMIT 1 keeps only the first image by OrderNum then id.
            return DbHelper.Get<Model.CorpProductImages>("SELECT " + fields + " FROM CorpProductImages WHERE CorpProduct_ID=@id AND UserInfo_ID=@UserInfo_ID ORDER BY OrderNum, id LIMIT 1",
                DbHelper.P("@id", corpProductId), DbHelper.P("@UserInfo_ID", userInfo_ID));
        }
    }
}
