/*
 * Contact record with address and tax details, whose Type marks it as a customer or a supplier and
 * defaults to Customer.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ShipLibraries.Models
{
    public class Party
    {
        [Key]
        public Guid ID { get; set; }
        /// <summary>
        /// All contact fields are free strings with no checks here, and any of them may be null.
        /// </summary>
        public string Name { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string TaxNumber { get; set; }
        public string TaxOffice { get; set; }
        public PartyType Type { get; set; } = PartyType.Customer;

        
    }

    public enum PartyType
    {
        Customer,
        Supplier
    }
}
