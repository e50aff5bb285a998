/*
 * Reads provinces. GetList_1 lists the provinces of one country by OrderNum, with id breaking
 * ties. Get_1 reads one province by id, using a column list chosen by the caller.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class RegionProvinceService
    {
        public static DataSet GetList_1(int countryId)
        {
            return DbHelper.Query("SELECT * FROM RegionProvince WHERE Country_ID=@id ORDER BY OrderNum, id", DbHelper.P("@id", countryId));
        }

        public static Model.RegionProvince Get_1(int province_ID, string fields)
        {
            return DbHelper.Get<Model.RegionProvince>("SELECT " + fields + " FROM RegionProvince WHERE id=@id", DbHelper.P("@id", province_ID));
        }
    }
}
