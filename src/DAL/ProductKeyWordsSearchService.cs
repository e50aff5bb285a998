using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    /// <summary>
    /// 供应信息关键词搜索：查询编号 "关键词ID-省-市[-会员级别]"，标题或关键词字段含该关键词的产品
    /// </summary>
    public static class ProductKeyWordsSearchService
    {
        private static readonly string[] Columns = { "c.RegionProvince_ID", "c.RegionCity_ID", "u.MemberTypeStatus" };

        internal static string Where(string serial, List<SqlParameter> parms)
        {
            int id;
            int.TryParse((serial ?? "").Split('-')[0], out id);
            parms.Add(DbHelper.P("@kw", id));
            return " AND EXISTS (SELECT 1 FROM ProductKeyWords k WHERE k.id=@kw"
                + " AND (strpos(lower(p.Title), lower(k.KeyWords))>0 OR strpos(lower(coalesce(p.KeyWord,'')), lower(k.KeyWords))>0))"
                + ProductListSearchService.Filter(serial, 1, Columns, parms);
        }

        public static DataSet GetPageSource2(int currentPageIndex, int pageSize, Hashtable where)
        {
            List<SqlParameter> parms = new List<SqlParameter>();
            return ProductListSearchService.Page(Where(Convert.ToString(where["SearchSerialNumber"]), parms), parms, currentPageIndex, pageSize);
        }
    }
}
