using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class BBSKeyWordsSearchRecordCountService
    {
        public static Model.BBSKeyWordsSearchRecordCount Get_8(string serialNumber, string fields) { throw new NotImplementedException(); }
    }
}
