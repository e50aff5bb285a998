using System;

namespace Model
{
    /// <summary>
    /// Holds just a title string for a product status.
    /// </summary>
    public class CorpProductStatus
    {
        public string Title { get; set; }
    }
}
