/*
 * A purchase invoice line whose amounts are all plain stored values. Nothing here derives
 * NetAmount, TaxAmount or TotalAmount from Quantity, Price, TaxRate or Discount, so whoever fills
 * a line must set them consistently.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ShipLibraries.Models
{
    public class PurchaseInvoiceLine
    {
        [Key]
        public Guid ID { get; set; }

        public Guid ProductID { get; set; }
        public virtual Product Product { get; set; }
        public string ProductName { get; set; }
        public decimal Quantity { get; set; }
        public decimal Price { get; set; }
        public decimal TaxRate { get; set; }
        public decimal NetAmount { get; set; }
        public decimal TaxAmount { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal Discount { get; set; }
       
    }
}
