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
            string[] s = (searchSerialNumber ?? "").Split('-');
            int[] n = new int[4];
            for (int i = 0; i < s.Length && i < 4; i++) n[i] = Common.Util.ConvertToInt(s[i]);
            return new SqlParameter[] { DbHelper.P("@bc1", n[0]), DbHelper.P("@bc2", n[1]), DbHelper.P("@bc3", n[2]), DbHelper.P("@InfoClass", s.Length > 3 ? n[3] : infoClass) };
        }

        public static DataSet GetPageSource(int currentPageIndex, int pageSize, Hashtable where)
        {
            return DbHelper.Page("SELECT *" + Where + " ORDER BY AddDate DESC, id DESC", currentPageIndex, pageSize,
                Parms(Convert.ToString(where["SearchSerialNumber"]), 0));
        }
    }
}
