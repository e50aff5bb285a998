using System;

namespace Model
{
    /// <summary>
    /// Holds an info keyword's ID and its search count.
    /// </summary>
    public class InfoKeyWords
    {
        public int ID { get; set; }
        public int SearchCount { get; set; }
    }
}
