using System;

namespace Model
{
    /// <summary>
    /// Holds a single Url string for a domain setting.
    /// </summary>
    public class SystemDomainSet
    {
        public string Url { get; set; }
    }
}
