using System;

namespace Model
{
    /// <summary>
    /// Holds a column class title with width and height values.
    /// </summary>
    public class WebColumnsClass2
    {
        public int Height { get; set; }
        public string Title { get; set; }
        public int Width { get; set; }
    }
}
