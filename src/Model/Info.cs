using System;

namespace Model
{
    /// <summary>
    /// Holds an info article: title, content, date, and view and discussion counts.
    /// </summary>
    public class Info
    {
        public DateTime AddDate { get; set; }
        /// <summary>
        /// Same BusinessClass1, 2 and 3 chain as buy requests and products.
        /// </summary>
        public int BusinessClass1_ID { get; set; }
        public int BusinessClass2_ID { get; set; }
        public int BusinessClass3_ID { get; set; }
        public string Content { get; set; }
        public int DiscussCount { get; set; }
        public int Id { get; set; }
        public string Title { get; set; }
        public int ViewsCount { get; set; }
    }
}
