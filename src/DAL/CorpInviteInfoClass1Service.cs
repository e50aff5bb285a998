using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpInviteInfoClass1Service
    {
        public static Model.CorpInviteInfoClass1 Get_1(int corpInviteInfoClass1_ID, int userInfo_ID) { throw new NotImplementedException(); }
    }
}
