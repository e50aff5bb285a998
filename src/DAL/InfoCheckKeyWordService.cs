/*
 * Returns every keyword title used for checking content, in id order.
 */
using System;
using System.Data;

namespace DAL
{
    public static class InfoCheckKeyWordService
    {
        public static DataSet GetList_1()
        {
            return DbHelper.Query("SELECT Title FROM InfoCheckKeyWord ORDER BY id");
        }
    }
}
