/*
 * A sales document whose money totals are all computed on read from its ReceiptLines, with the
 * document-level Discount taken off only the final total. It links a bar, a document type and
 * optionally a party, supplier, customer and Z closure. Its payments, by their count, pick the
 * PaymentMethod label.
 */
using Newtonsoft.Json;
using ShipLibraries.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace ShipLibraries.Models
{
    
    public class Document
    {
        [Key]
        public Guid ID { get; set; }
        public Guid BarID { get; set; }
        public virtual Bar Bar { get; set; }
        
        public Guid? PartyID { get; set; }
        public virtual Party Party { get; set; }

        public Guid? SupplierID { get; set; }
        public virtual Supplier Supplier  { get; set; }
        public string SupplierDocumentNumber { get; set; }
        
        public Guid? CustomerID { get; set; }
        public virtual Customer Customer { get; set; }
        public Guid DocumentTypeID { get; set; }
        public virtual DocumentType DocumentType { get; set; }
        public Guid? ZClosureID { get; set; }
        public virtual ZClosure ZClosure { get; set; }
        /// <summary>
        /// Sum of Quantity × Price over the lines, before any line or document discount. An empty
        /// line list gives zero.
        /// </summary>
        public decimal InitialAmount { get { return ReceiptLines.Sum(l => l.InitialAmount); } }
        public DateTime Date { get; set; }
        public decimal Discount { get; set; }
        /// <summary>
        /// Net and tax come from the lines after their own discounts, but they ignore the document
        /// Discount.
        /// </summary>
        public decimal NetAmount { get { return ReceiptLines.Sum(l => l.NetAmount); } }
        public decimal TaxAmount { get { return ReceiptLines.Sum(l => l.TaxAmount); } }
        public decimal SubTotalAmount { get { return ReceiptLines.Sum(l => l.TotalAmount); } }
        /// <summary>
        /// Example: line totals of 50 and 30 with a Discount of 5 give SubTotalAmount 80 and
        /// TotalAmount 75.
        /// </summary>
        public decimal TotalAmount { get { return ReceiptLines.Sum(l => l.TotalAmount) - Discount; } }
        public string PaymentMethod { get
            {
                // Null or empty payments yield "N/A". One payment yields the cash label, or the
                // card label for any other type. Two or more yield the multiple-methods label.
                if(DocumentPayments == null || DocumentPayments.Count == 0) { return "N/A"; }
                if(DocumentPayments.Count == 1)
                {
                    DocumentPayment p =DocumentPayments.First();
                    if (p.PaymentType == PaymentType.Cash) { return "Μετρητά"; }
                    else { return "Κάρτα"; }
                }
                else
                {
                    return "Πολλαπλοί Τρόποι Πληρωμής";
                }
            } }
        public bool Commited { get; set; }
        
        public int ZNumber { get; set; } = 0;
        
        public virtual ICollection<DocumentLine> ReceiptLines { get; set ; } = new List<DocumentLine>();
        public virtual ICollection<DocumentPayment> DocumentPayments { get; set; } = new List<DocumentPayment>();




    }
}
