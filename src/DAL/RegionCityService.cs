using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class RegionCityService
    {
        public static DataSet GetList_1(int regionProvince_ID) { throw new NotImplementedException(); }
        public static Model.RegionCity Get_1(int city_ID, string fields) { throw new NotImplementedException(); }
    }
}
