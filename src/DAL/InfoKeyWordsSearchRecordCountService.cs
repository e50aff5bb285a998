using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class InfoKeyWordsSearchRecordCountService
    {
        public static Model.InfoKeyWordsSearchRecordCount Get_8(string serialNumber, string fields)
        {
            Model.InfoKeyWordsSearchRecordCount model = new Model.InfoKeyWordsSearchRecordCount();
            model.RecordCount = InfoKeyWordsSearchRecordCount(serialNumber);
            return model;
        }

        public static int InfoKeyWordsSearchRecordCount(string searchSerialNumber)
        {
            return DbHelper.Count("SELECT count(*)" + InfoKeyWordsSearchService.Where, InfoKeyWordsSearchService.Parm(searchSerialNumber));
        }
    }
}
