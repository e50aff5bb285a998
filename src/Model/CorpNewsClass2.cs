using System;

namespace Model
{
    /// <summary>
    /// Holds just a title string for CorpNewsClass2 rows.
    /// </summary>
    public class CorpNewsClass2
    {
        public string Title { get; set; }
    }
}
