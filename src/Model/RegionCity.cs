using System;

namespace Model
{
    /// <summary>
    /// Holds a city title; CorpInfo refers to cities by RegionCity_ID.
    /// </summary>
    public class RegionCity
    {
        public string Title { get; set; }
    }
}
