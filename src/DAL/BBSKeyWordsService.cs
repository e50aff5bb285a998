using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class BBSKeyWordsService
    {
        public static DataSet GetList_1(string keyWord, string fields) { throw new NotImplementedException(); }
    }
}
