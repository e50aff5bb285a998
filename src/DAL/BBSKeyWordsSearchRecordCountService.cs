/*
 * Answers keyword record counts for the community section with a newly built model and no database
 * query.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    public static class BBSKeyWordsSearchRecordCountService
    {
        /// <summary>社区页（BBS.html）只是静态页，本站没有可按关键词计数的帖子，记录数为 0</summary>
        public static Model.BBSKeyWordsSearchRecordCount Get_8(string serialNumber, string fields)
        {
            return new Model.BBSKeyWordsSearchRecordCount();
        }
    }
}
