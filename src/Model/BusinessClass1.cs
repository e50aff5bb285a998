/*
 * Holds the title of a business class that BusinessClass2 rows point to.
 */
using System;

namespace Model
{
    public class BusinessClass1
    {
        public string Title { get; set; }
    }
}
