using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class DomainService
    {
        public static Model.Domain Get_1(string realdomain) { throw new NotImplementedException(); }
        public static Model.Domain Get_2(int userInfo_ID) { throw new NotImplementedException(); }
    }
}
