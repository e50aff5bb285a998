using System;

namespace Model
{
    /// <summary>
    /// Holds a product class title plus its parent CorpProductClass1 ID.
    /// </summary>
    public class CorpProductClass2
    {
        public int CorpProductClass1_ID { get; set; }
        public string Title { get; set; }
    }
}
