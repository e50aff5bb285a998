/*
 * Lists the small classes (Title, ValueNum) under a big class found by its ClassName, ordered by
 * OrderNum and then ValueNum. Both public methods run the one shared query with the same
 * parameter.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class SystemBigClassService
    {
        /// <summary>
        /// The join through SystemBigClass lets callers pass the class name instead of its id.
        /// </summary>
        private const string SmallClasses = "SELECT s.Title, s.ValueNum FROM SystemSmallClass s JOIN SystemBigClass b ON b.id=s.SystemBigClass_ID WHERE b.ClassName=@name ORDER BY s.OrderNum, s.ValueNum";

        /// <summary>大类下的小类（Title, ValueNum）</summary>
        public static DataSet GetList_1(string bigClassName)
        {
            return DbHelper.Query(SmallClasses, DbHelper.P("@name", bigClassName));
        }

        public static DataSet GetSystemBigClassName(string bigClassName)
        {
            return DbHelper.Query(SmallClasses, DbHelper.P("@name", bigClassName));
        }
    }
}
