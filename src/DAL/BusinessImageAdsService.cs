using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class BusinessImageAdsService
    {
        public static DataSet GetList_1(int businessClass1_ID) { throw new NotImplementedException(); }
    }
}
