/*
 * Loads one customer only when both id and UserInfo_ID match, so an id belonging to another member
 * finds no row.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpCustomerService
    {
        public static Model.CorpCustomer Get_2(int corpCustomerId, int userInfo_ID)
        {
            return DbHelper.Get<Model.CorpCustomer>("SELECT * FROM CorpCustomer WHERE id=@id AND UserInfo_ID=@UserInfo_ID",
                DbHelper.P("@id", corpCustomerId), DbHelper.P("@UserInfo_ID", userInfo_ID));
        }
    }
}
