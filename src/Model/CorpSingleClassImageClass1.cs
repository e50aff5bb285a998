using System;

namespace Model
{
    /// <summary>
    /// Holds just a title string for CorpSingleClassImageClass1 rows.
    /// </summary>
    public class CorpSingleClassImageClass1
    {
        public string Title { get; set; }
    }
}
