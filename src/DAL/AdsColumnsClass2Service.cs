using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class AdsColumnsClass2Service
    {
        public static Model.AdsColumnsClass2 Get_9(int adsColumnsClass2_ID, string fields) { throw new NotImplementedException(); }
    }
}
