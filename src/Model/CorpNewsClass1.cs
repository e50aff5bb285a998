using System;

namespace Model
{
    /// <summary>
    /// Holds just a title string for CorpNewsClass1 rows.
    /// </summary>
    public class CorpNewsClass1
    {
        public string Title { get; set; }
    }
}
