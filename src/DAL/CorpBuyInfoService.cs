using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpBuyInfoService
    {
        public static Model.CorpBuyInfo Get_9(int id, int userInfo_ID, string fields) { throw new NotImplementedException(); }
    }
}
