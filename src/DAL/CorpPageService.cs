using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpPageService
    {
        public static Model.CorpPage Get_1(int userInfo_ID, int languageVersion, int valueNum) { throw new NotImplementedException(); }
    }
}
