using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class InfoKeyWordsSearchService
    {
        /// <summary>标题含有关键词（搜索序列号为 InfoKeyWords 的 id）的资讯</summary>
        internal const string Where = " FROM Info WHERE strpos(Title, (SELECT KeyWords FROM InfoKeyWords WHERE id=@InfoKeyWords_ID))>0";

        internal static SqlParameter Parm(string searchSerialNumber)
        {
            return DbHelper.P("@InfoKeyWords_ID", Common.Util.ConvertToInt((searchSerialNumber ?? "").Split('-')[0]));
        }

        public static DataSet GetPageSource2(int currentPageIndex, int pageSize, Hashtable where)
        {
            return DbHelper.Page("SELECT *" + Where + " ORDER BY AddDate DESC, id DESC", currentPageIndex, pageSize,
                Parm(Convert.ToString(where["SearchSerialNumber"])));
        }
    }
}
