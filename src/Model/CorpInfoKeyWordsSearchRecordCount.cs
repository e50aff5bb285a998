/*
 * Holds one integer record count with no other state.
 */
using System;

namespace Model
{
    public class CorpInfoKeyWordsSearchRecordCount
    {
        public int RecordCount { get; set; }
    }
}
