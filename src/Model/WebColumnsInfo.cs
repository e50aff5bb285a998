using System;

namespace Model
{
    /// <summary>
    /// Holds a column entry's title, URL, file name and text value.
    /// </summary>
    public class WebColumnsInfo
    {
        public string FileName { get; set; }
        public string TextValue { get; set; }
        public string Title { get; set; }
        public string Url { get; set; }
    }
}
