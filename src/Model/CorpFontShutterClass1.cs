/*
 * Holds display settings: size, colours, stop time and a text status flag, as plain properties.
 */
using System;

namespace Model
{
    public class CorpFontShutterClass1
    {
        public string BgColor { get; set; }
        public int Height { get; set; }
        public int ShutterShowTextStatus { get; set; }
        public int StopTime { get; set; }
        public string TxtColor { get; set; }
        public int Width { get; set; }
    }
}
