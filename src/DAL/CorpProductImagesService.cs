using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpProductImagesService
    {
        public static Model.CorpProductImages Get_1(int corpProductId, int userInfo_ID) { throw new NotImplementedException(); }
        public static Model.CorpProductImages Get_8(int corpProductId, int userInfo_ID, string fields) { throw new NotImplementedException(); }
    }
}
