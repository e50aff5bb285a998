using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class CorpInviteInfoClass2Service
    {
        public static Model.CorpInviteInfoClass2 Get_1(int corpInviteInfoClass2_ID, int userInfo_ID) { throw new NotImplementedException(); }
    }
}
