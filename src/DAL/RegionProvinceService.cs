using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class RegionProvinceService
    {
        public static DataSet GetList_1(int countryId) { throw new NotImplementedException(); }
        public static Model.RegionProvince Get_1(int province_ID, string fields) { throw new NotImplementedException(); }
    }
}
