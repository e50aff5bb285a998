/*
 * Finds the Title of the small class, under a named big class, whose ValueNum matches a given
 * value. The Get_ variants turn an int into its string form, or pass a string on as it is, and
 * defer to GetSmallName.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class SystemSmallClassService
    {
        /// <summary>大类下某值的小类名称；没有时为空串</summary>
        public static string GetSmallName(string bigClassName, string valueNum)
        {
            // ValueNum is cast to text so it can be compared with the string parameter. For
            // example, "3" matches ValueNum 3, while "03" does not.
            return DALUtil.ConvertToString(DbHelper.Scalar("SELECT s.Title FROM SystemSmallClass s JOIN SystemBigClass b ON b.id=s.SystemBigClass_ID WHERE b.ClassName=@name AND s.ValueNum::text=@value",
                DbHelper.P("@name", bigClassName), DbHelper.P("@value", valueNum)));
        }

        public static object Get_1(string bigClassName, int valueNum)
        {
            return GetSmallName(bigClassName, valueNum.ToString());
        }

        public static string Get_11(string bigClassName, int valueNum)
        {
            return GetSmallName(bigClassName, valueNum.ToString());
        }

        public static string Get_2(string bigClassName, string valueNum)
        {
            return GetSmallName(bigClassName, valueNum);
        }
    }
}
