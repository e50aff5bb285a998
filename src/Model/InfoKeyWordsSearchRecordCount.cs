using System;

namespace Model
{
    /// <summary>
    /// Holds a single integer record count and nothing else.
    /// </summary>
    public class InfoKeyWordsSearchRecordCount
    {
        public int RecordCount { get; set; }
    }
}
