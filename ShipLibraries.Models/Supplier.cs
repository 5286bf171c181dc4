/*
 * Supplier contact record with address and tax fields. Document and PurchaseInvoice each link to
 * it through an optional SupplierID.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ShipLibraries.Models
{
    public class Supplier
    {
        
        [Key]
        public Guid ID { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string TaxNumber { get; set; }
        public string TaxOffice { get; set; }
        /// <summary>
        /// Profession exists here but not on Party, the other contact type.
        /// </summary>
        public string Profession { get; set; }
    }
}
