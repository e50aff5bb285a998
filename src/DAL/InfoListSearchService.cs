/*
 * Pages and counts Info rows for two searches: one by up to three business class levels plus an
 * info class, the other by titles that contain a stored keyword. Each search keeps its FROM/WHERE
 * tail in a shared constant and builds its parameters in one helper. The page query and the count
 * query of a search therefore filter the same rows. Both page queries put the newest AddDate first
 * and break ties by id, highest first.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class InfoListSearchService
    {
        /// <summary>按行业（三级）与资讯类别筛选</summary>
        internal const string Where = " FROM Info WHERE (@bc1=0 OR BusinessClass1_ID=@bc1) AND (@bc2=0 OR BusinessClass2_ID=@bc2) AND (@bc3=0 OR BusinessClass3_ID=@bc3) AND (@InfoClass=0 OR InfoClass=@InfoClass)";

        /// <summary>搜索序列号 "一级-二级-三级[-资讯类别]"，缺的段为 0</summary>
        internal static SqlParameter[] Parms(string searchSerialNumber, int infoClass)
        {
            // DALUtil.SerialNumber is asked for four numbers from the serial and is also handed
            // infoClass. The four numbers are bound in order to @bc1, @bc2, @bc3 and @InfoClass.
            int[] n = DALUtil.SerialNumber(searchSerialNumber, 4, infoClass);
            return new SqlParameter[] { DbHelper.P("@bc1", n[0]), DbHelper.P("@bc2", n[1]), DbHelper.P("@bc3", n[2]), DbHelper.P("@InfoClass", n[3]) };
        }

        public static DataSet GetPageSource(int currentPageIndex, int pageSize, Hashtable where)
        {
            // The list page passes 0 as infoClass, while the count service passes its caller's
            // value.
            return DbHelper.Page("SELECT *" + Where + " ORDER BY AddDate DESC, id DESC", currentPageIndex, pageSize,
                Parms(Convert.ToString(where["SearchSerialNumber"]), 0));
        }
    }

    public static class InfoListSearchRecordCountService
    {
        public static int InfoListSearchRecordCount(string searchSerialNumber, int infoClass)
        {
            return DbHelper.Count("SELECT count(*)" + InfoListSearchService.Where, InfoListSearchService.Parms(searchSerialNumber, infoClass));
        }
    }

    public static class InfoKeyWordsSearchService
    {
        /// <summary>标题含有关键词（搜索序列号为 InfoKeyWords 的 id）的资讯</summary>
        internal const string Where = " FROM Info WHERE strpos(Title, (SELECT KeyWords FROM InfoKeyWords WHERE id=@InfoKeyWords_ID))>0";

        internal static SqlParameter Parm(string searchSerialNumber)
        {
            // Only the first number of the serial is used, as the InfoKeyWords id.
            return DbHelper.P("@InfoKeyWords_ID", DALUtil.SerialNumber(searchSerialNumber, 1)[0]);
        }

        public static DataSet GetPageSource2(int currentPageIndex, int pageSize, Hashtable where)
        {
            return DbHelper.Page("SELECT *" + Where + " ORDER BY AddDate DESC, id DESC", currentPageIndex, pageSize,
                Parm(Convert.ToString(where["SearchSerialNumber"])));
        }
    }

    public static class InfoKeyWordsSearchRecordCountService
    {
        public static Model.InfoKeyWordsSearchRecordCount Get_8(string serialNumber, string fields)
        {
            // Wraps the keyword count in a model and sets only RecordCount.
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
