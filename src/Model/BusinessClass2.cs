/*
 * Holds a business class title and its parent BusinessClass1 ID.
 */
using System;

namespace Model
{
    public class BusinessClass2
    {
        public int BusinessClass1_ID { get; set; }
        public string Title { get; set; }
    }
}
