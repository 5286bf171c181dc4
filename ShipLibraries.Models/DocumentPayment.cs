/*
 * One payment on a document, with a type and an amount. The type name and Change are not mapped to
 * the database.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ShipLibraries.Models
{
    public class DocumentPayment
    {
        [Key]
        public Guid Guid {  get; set; }
        public PaymentType PaymentType { get; set; }
        public decimal Amount { get; set; }
        [NotMapped]
        public string PaymentTypeName { get {
                if (PaymentType == PaymentType.Cash) { return "Μετρητά"; }
                else { return "Κάρτα"; }
            } }
        [NotMapped]
        public decimal Change { get; set; }
    }

    public enum PaymentType
    {
        Cash,
        CreditCard
    }
}
