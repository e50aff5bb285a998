using System;

namespace Model
{
    /// <summary>
    /// Holds a page's title, content and a ColumnsLocationImage_1 string.
    /// </summary>
    public class CorpPage
    {
        public string ColumnsLocationImage_1 { get; set; }
        public string Content { get; set; }
        public string Title { get; set; }
    }
}
