using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpNewsClass2Service
    {
        public static Model.CorpNewsClass2 Get_1(int corpNewsClass2_ID, int userInfo_ID) { throw new NotImplementedException(); }
    }
}
