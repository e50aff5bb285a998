/*
 * Holds an integer height and width pair, with no behaviour.
 */
using System;

namespace Model
{
    public class AdsColumnsClass2
    {
        public int Height { get; set; }
        public int Width { get; set; }
    }
}
