/*
 * A sellable item with a Guid key, a separate int ProductID, three prices, buying and selling tax
 * links, stock rows and recipe links. By default a new product is stock-tracked, hidden from the
 * menu, not printed as a barcode and on ECR section 1.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ShipLibraries.Models
{
    public class Product

    {
        [Key]
        public Guid ID { get; set; }

        /// <summary>
        /// Not mapped, so this value lives only in memory and is lost when the product is saved and
        /// reloaded.
        /// </summary>
        [NotMapped]
        public int ProductReference{get; set; }

        public int ProductID { get; set; }
        public string Name { get; set; }

        public Guid? CategoryID { get; set; }
        public virtual Category Category { get; set; }

        /// <summary>
        /// DocumentLine takes ByingTax.Rate, not SellingTax, as its TaxRate.
        /// </summary>
        public Guid? ByingTaxID { get; set; }
        public virtual Tax ByingTax { get; set; }

        public Guid? SellingTaxID { get; set; }
        public virtual Tax SellingTax { get; set; }

        public Units Unit { get; set; }
        /// <summary>
        /// DocumentLine copies Price1 as its Price when this product is assigned to a line.
        /// </summary>
        public decimal Price1 { get; set; }
        public decimal Price2 { get; set; }
        public decimal Price3 { get; set; }
        public decimal LastByingPrice { get; set; }

        public bool PhysicalStock { get; set; } = true;
        public bool PrintBarcode { get; set; } = false;
        public bool IsAssessment { get; set; } = false;
        public bool ShowInMenu { get; set; } = false;

        public string Comments { get; set; }
        public DateTime Modified { get; set; }
        public int Order { get; set; }

        [JsonIgnore]
        [NotMapped]
        public string ProductIdString { get { return this.ProductID.ToString(); } }

        public int EcrSection { get; set; } = 1;

        public List<Barcode> Barcodes { get; set; } = new List<Barcode>();
        public virtual List<Stock> Stocks { get; set; } = new List<Stock>();
        public virtual List<Recipe> Recipes { get; set; } = new List<Recipe>();

        /// <summary>
        /// Newtonsoft.Json skips this list when serializing, but it still serializes Recipes.
        /// </summary>
        [JsonIgnore]
        public virtual List<Recipe> UsedInRecipes { get; set; } = new List<Recipe>();

        public Product()
        {
            Modified = DateTime.Now;
        }
    }
}
