using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpCustomerService
    {
        public static Model.CorpCustomer Get_2(int corpCustomerId, int userInfo_ID) { throw new NotImplementedException(); }
    }
}
