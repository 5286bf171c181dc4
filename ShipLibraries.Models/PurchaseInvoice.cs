/*
 * Supplier purchase invoice for a bar, whose totals are summed on read from amounts stored on its
 * lines. The header Discount is subtracted only from TotalAmount.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace ShipLibraries.Models
{
    public class PurchaseInvoice
    {
        [Key]
        public Guid ID { get; set; }
        public Guid BarID { get; set; }
        public virtual Bar Bar { get; set; }
        public Guid? SupplierID { get; set; }
        public virtual Supplier Supplier { get; set; }
        public DateTime Date { get; set; }
        public decimal Discount { get; set; }
        /// <summary>
        /// These sums are only as correct as the amounts written to each line. Example: line totals
        /// of 100 and 20 with a Discount of 10 give TotalAmount 110.
        /// </summary>
        public decimal NetAmount { get { return PurchaseInvoiceLines.Sum(l => l.NetAmount); } }
        public decimal TaxAmount { get { return PurchaseInvoiceLines.Sum(l => l.TaxAmount); } }
        public decimal SubTotalAmount { get { return PurchaseInvoiceLines.Sum(l => l.TotalAmount); } }
        public decimal TotalAmount { get { return PurchaseInvoiceLines.Sum(l => l.TotalAmount) - Discount; } }
        public virtual ICollection<PurchaseInvoiceLine> PurchaseInvoiceLines { get; set; } = new List<PurchaseInvoiceLine>();
    }
}
