using System;

namespace Model
{
    /// <summary>
    /// Holds only an integer ID, with no other data or behaviour.
    /// </summary>
    public class Employee
    {
        public int ID { get; set; }
    }
}
