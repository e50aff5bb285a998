/*
 * Finds a domain record either by exact domain name or as a member's first domain by id, returning
 * an empty entity with ID 0 when nothing matches.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class DomainService
    {
        public static Model.Domain Get_1(string realdomain)
        {
            // The name is compared with "=", so it must match the stored text exactly.
            return DbHelper.Get<Model.Domain>("SELECT * FROM Domain WHERE DomainName=@name", DbHelper.P("@name", realdomain));
        }
        public static Model.Domain Get_2(int userInfo_ID)
        {
            // A member with several domains gets the one with the lowest id.
            return DbHelper.Get<Model.Domain>("SELECT * FROM Domain WHERE UserInfo_ID=@id ORDER BY id", DbHelper.P("@id", userInfo_ID));
        }
    }
}
