/*
 * Holds a single record count as a settable integer.
 */
using System;

namespace Model
{
    public class BBSKeyWordsSearchRecordCount
    {
        public int RecordCount { get; set; }
    }
}
