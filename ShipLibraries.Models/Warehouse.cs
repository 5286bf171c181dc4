/*
 * A named storage location that lists its per-product stock rows. Bar refers to it through
 * WarehouseID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ShipLibraries.Models
{
    public class Warehouse
    {
        [Key]
        public Guid ID { get; set; }
        public string Name { get; set; }
        public virtual List<Stock> Stocks { get; set; } = new List<Stock>();
      
    }
}
