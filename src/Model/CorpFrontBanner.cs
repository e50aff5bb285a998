/*
 * Holds a banner's file name, title, link URL, width and height.
 */
using System;

namespace Model
{
    public class CorpFrontBanner
    {
        public string FileName { get; set; }
        public int Height { get; set; }
        public string Title { get; set; }
        public string Url { get; set; }
        public int Width { get; set; }
    }
}
