using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class ProductListSearchRecordCountService
    {
        /// <summary>与 ProductListSearchService.GetPageSource 同一查询的总数（会员级别已在编号末段）</summary>
        public static int ProductListSearchRecordCount(string searchSerialNumber, int memberTypeStatus)
        {
            List<SqlParameter> parms = new List<SqlParameter>();
            return ProductListSearchService.Count(ProductListSearchService.Where(searchSerialNumber, parms), parms);
        }
    }
}
