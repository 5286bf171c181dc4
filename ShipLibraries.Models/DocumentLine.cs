/*
 * A document line that derives its amounts from Quantity, Price, Discount and a percentage
 * TaxRate, where Price includes tax.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ShipLibraries.Models
{
    public class DocumentLine
    {
        private Product _product;
        private decimal _netPrice;

        [Key]
        public Guid ID { get; set; }

        public Guid ProductID { get; set; }

        public virtual Product Product
        {
            get { return _product; }
            // On a new product reference, copies its ID (Guid.Empty for null), its Price1 as Price
            // and its ByingTax rate (0 if missing) as TaxRate. This overwrites any earlier values.
            set
            {
                if (this.Product != value)
                {
                    _product = value;
                    ProductID = value?.ID ?? Guid.Empty;
                    Price = value?.Price1 ?? 0m;
                    TaxRate = value?.ByingTax?.Rate ?? 0m;
                }
            }
        }

        public decimal Quantity { get; set; }

        public decimal NetPrice
        {
            get { return _netPrice; }
            // Grosses up the net price with the current TaxRate, so TaxRate must be set first.
            // Example: NetPrice 10 at TaxRate 24 gives Price 12.40.
            set
            {
                if (_netPrice != value)
                {
                    _netPrice = value;
                    Price = value * (1 + TaxRate / 100);
                }
            }
        }

        public decimal Discount { get; set; }

        public decimal Price { get; set; }

        [NotMapped]
        [JsonIgnore]
        public decimal TaxRatePercentage { get { return TaxRate; } }

        public decimal TaxRate { get; set; } 
        /// <summary>
        /// Removes tax from the discounted total. Example: Quantity 2, Price 12.40, Discount 0.80
        /// and TaxRate 24 give TotalAmount 24 and NetAmount 24/1.24 ≈ 19.35.
        /// </summary>
        public decimal NetAmount {  get
            {
                return TotalAmount / (1 + TaxRate/100);
            } }
        public decimal TaxAmount { get { return TotalAmount - NetAmount; } }
        public decimal TotalAmount { get { return (Quantity * Price) - Discount; } }
        public decimal InitialAmount { get { return Quantity * Price; } }
        
    }
}
