using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class KeyWordsImageAdsService
    {
        public static DataSet GetList_1(string searchTitle) { throw new NotImplementedException(); }
    }
}
