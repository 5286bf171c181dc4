/*
 * Holds one barcode string per row, tied to a product by its Guid ID rather than the int
 * Product.ProductID.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ShipLibraries.Models
{
    public class Barcode
    {
        [Key]
        public Guid ID { get; set; }
        public string Code { get; set; }
        public Guid ProductID { get; set; }
    }
}
