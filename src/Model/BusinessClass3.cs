/*
 * Holds a business class title and its parent BusinessClass2 ID.
 */
using System;

namespace Model
{
    public class BusinessClass3
    {
        public int BusinessClass2_ID { get; set; }
        public string Title { get; set; }
    }
}
