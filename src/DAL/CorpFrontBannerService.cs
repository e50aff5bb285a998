using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpFrontBannerService
    {
        public static DataSet GetList_1(int userInfo_ID, int valueNum, int languageVersion) { throw new NotImplementedException(); }
        public static Model.CorpFrontBanner Get_1(int valueNum, int userInfo_ID, int languageVersion) { throw new NotImplementedException(); }
        public static int RecordCount(int valueNum, int userInfo_ID, int languageVersion) { throw new NotImplementedException(); }
    }
}
