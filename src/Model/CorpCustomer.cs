/*
 * Holds a customer's ID, real name and contacts: email, telephone, QQ and Msn.
 */
using System;

namespace Model
{
    public class CorpCustomer
    {
        public string Email { get; set; }
        public int ID { get; set; }
        public string Msn { get; set; }
        public string QQ { get; set; }
        public string RealName { get; set; }
        public string Telephone { get; set; }
    }
}
