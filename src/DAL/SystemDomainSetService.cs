using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class SystemDomainSetService
    {
        public static Model.SystemDomainSet Get_1(int id)
        {
            // Reads every column of the row with the given id.
            return DbHelper.Get<Model.SystemDomainSet>("SELECT * FROM SystemDomainSet WHERE id=@id", DbHelper.P("@id", id));
        }
    }
}
