using System;

namespace Model
{
    /// <summary>
    /// Holds an image row's ID and its Images string.
    /// </summary>
    public class CorpProductImages
    {
        public int ID { get; set; }
        public string Images { get; set; }
    }
}
