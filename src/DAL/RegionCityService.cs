/*
 * Reads cities. GetList_1 lists the cities of one province by OrderNum, with id breaking ties.
 * Get_1 reads one city by id, using a column list chosen by the caller.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class RegionCityService
    {
        public static DataSet GetList_1(int regionProvince_ID)
        {
            return DbHelper.Query("SELECT * FROM RegionCity WHERE RegionProvince_ID=@id ORDER BY OrderNum, id", DbHelper.P("@id", regionProvince_ID));
        }

        public static Model.RegionCity Get_1(int city_ID, string fields)
        {
            return DbHelper.Get<Model.RegionCity>("SELECT " + fields + " FROM RegionCity WHERE id=@id", DbHelper.P("@id", city_ID));
        }
    }
}
