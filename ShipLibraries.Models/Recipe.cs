/*
 * Links a final product to one component product and the Quantity of that component. Both ends
 * refer to Product by its Guid.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ShipLibraries.Models
{
    public class Recipe
    {
        [Key]
        public Guid ID { get; set; }
        public Guid FinalProductID { get; set; }
        public virtual Product FinalProduct { get; set; }
        public Guid ComponentProductID { get; set; }
        public virtual Product ComponentProduct { get; set; }
        public decimal Quantity { get; set; }

    }
}
