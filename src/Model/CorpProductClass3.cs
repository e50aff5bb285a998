using System;

namespace Model
{
    /// <summary>
    /// Holds just a title string for CorpProductClass3 rows.
    /// </summary>
    public class CorpProductClass3
    {
        public string Title { get; set; }
    }
}
