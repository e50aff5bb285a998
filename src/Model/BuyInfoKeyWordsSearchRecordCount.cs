/*
 * Holds one record count value as a settable integer property.
 */
using System;

namespace Model
{
    public class BuyInfoKeyWordsSearchRecordCount
    {
        public int RecordCount { get; set; }
    }
}
