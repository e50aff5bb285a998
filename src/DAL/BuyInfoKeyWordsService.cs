using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class BuyInfoKeyWordsService
    {
        public static DataSet GetList_1(string keyWord, string fields) { throw new NotImplementedException(); }
        public static DataSet GetList_3(string keyWords, int topCount) { throw new NotImplementedException(); }
        public static Model.BuyInfoKeyWords Get_8(string keyWords, string fields) { throw new NotImplementedException(); }
        public static void Modify(int searchCount, int id) { }
    }
}
