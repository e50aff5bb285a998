using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class WebBusinessClass3Service
    {
        public static DataSet GetList_2(int webBusinessClass2_ID) { throw new NotImplementedException(); }
    }
}
