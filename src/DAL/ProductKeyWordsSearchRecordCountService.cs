using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class ProductKeyWordsSearchRecordCountService
    {
        /// <summary>与 ProductKeyWordsSearchService.GetPageSource2 同一查询的总数（会员级别已在编号末段）</summary>
        public static int ProductKeyWordsSearchRecordCount(string serialNumber, int memberTypeStatus)
        {
            List<SqlParameter> parms = new List<SqlParameter>();
            return ProductListSearchService.Count(ProductKeyWordsSearchService.Where(serialNumber, parms), parms);
        }
    }
}
