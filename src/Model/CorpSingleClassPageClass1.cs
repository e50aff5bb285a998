using System;

namespace Model
{
    /// <summary>
    /// Holds just a title string for CorpSingleClassPageClass1 rows.
    /// </summary>
    public class CorpSingleClassPageClass1
    {
        public string Title { get; set; }
    }
}
