using System;

namespace Model
{
    /// <summary>
    /// Holds a news entry's title, content, date added and two class IDs.
    /// </summary>
    public class CorpNews
    {
        public DateTime AddDate { get; set; }
        public string Content { get; set; }
        public int CorpNewsClass1_ID { get; set; }
        public int CorpNewsClass2_ID { get; set; }
        public string Title { get; set; }
    }
}
