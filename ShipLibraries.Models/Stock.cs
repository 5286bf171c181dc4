/*
 * Quantity on hand of one product in one warehouse. This is the type held in both Product.Stocks
 * and Warehouse.Stocks.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace ShipLibraries.Models
{
    public class Stock
    {
        [Key]
        public Guid ID { get; set; }
        /// <summary>
        /// Decimal, so fractional quantities are allowed.
        /// </summary>
        public decimal Quantity { get; set; }
        
        public Guid ProductID { get; set; }
        public virtual Product Product { get; set; }
        
        
        public Guid WarehouseID { get; set; }
        
        public virtual Warehouse Warehouse { get; set; }

        


    }
}
