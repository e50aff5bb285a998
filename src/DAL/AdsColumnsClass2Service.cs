/*
 * Loads one AdsColumnsClass2 row by id, selecting only the columns the caller lists; the id
 * travels as a parameter.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class AdsColumnsClass2Service
    {
        public static Model.AdsColumnsClass2 Get_9(int adsColumnsClass2_ID, string fields)
        {
            return DbHelper.Get<Model.AdsColumnsClass2>("SELECT " + fields + " FROM AdsColumnsClass2 WHERE id=@id", DbHelper.P("@id", adsColumnsClass2_ID));
        }
    }
}
