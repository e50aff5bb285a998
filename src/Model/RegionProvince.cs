using System;

namespace Model
{
    /// <summary>
    /// Holds a province title; CorpInfo refers to it by RegionProvince_ID.
    /// </summary>
    public class RegionProvince
    {
        public string Title { get; set; }
    }
}
