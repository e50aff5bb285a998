using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class InfoListSearchRecordCountService
    {
        public static int InfoListSearchRecordCount(string searchSerialNumber, int infoClass)
        {
            return DbHelper.Count("SELECT count(*)" + InfoListSearchService.Where, InfoListSearchService.Parms(searchSerialNumber, infoClass));
        }
    }
}
