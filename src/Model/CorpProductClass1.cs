using System;

namespace Model
{
    /// <summary>
    /// Holds a product class's title and an Images string.
    /// </summary>
    public class CorpProductClass1
    {
        public string Images { get; set; }
        public string Title { get; set; }
    }
}
