using OfficeOpenXml.Attributes;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ShipLibraries.Models
{
    /// <summary>
    /// One stock movement, linked to both the document and the document line that caused it.
    /// </summary>
    public class StockTransaction
    {
        [Key]
        public Guid ID { get; set; }
        /// <summary>
        /// The sign carries the direction: imports are positive and exports are negative.
        /// </summary>
        public decimal QuantityChange { get; set; }  // Θετικό για εισαγωγές, αρνητικό για εξαγωγές
        public virtual Stock Stock { get; set; }
        public virtual Warehouse Warehouse { get; set; }
        public Guid DocumentID { get; set; }  // Link προς το παραστατικό
        public virtual Document Document { get; set; }
        public Guid DocumentLineID { get; set; }//Link προς την γραμμή
        public virtual DocumentLine DocumentLine { get; set; }
        public DateTime TransactionDate { get; set; }  // Ημερομηνία συναλλαγής




    }
}
