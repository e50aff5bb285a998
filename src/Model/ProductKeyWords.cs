using System;

namespace Model
{
    /// <summary>
    /// Holds a product keyword's ID and its search count.
    /// </summary>
    public class ProductKeyWords
    {
        public int ID { get; set; }
        public int SearchCount { get; set; }
    }
}
