using System;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class DALUtil
    {
        public static string ConvertToString(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        public static SqlParameter MakeInParam(string paramName, SqlDbType dbType, int size, object value)
        {
            SqlParameter p = new SqlParameter(paramName, dbType, size);
            p.Direction = ParameterDirection.Input;
            p.Value = value ?? DBNull.Value;
            return p;
        }
    }
}
