using System;

namespace Model
{
    /// <summary>
    /// Holds one Images string and nothing else.
    /// </summary>
    public class CorpSingleClassImage
    {
        public string Images { get; set; }
    }
}
