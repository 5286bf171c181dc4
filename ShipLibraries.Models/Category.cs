/*
 * A named product category with a Modified timestamp.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ShipLibraries.Models
{
    public class Category
    {
        [Key]
        public Guid ID { get; set; }
        public string Name { get; set; }
        public DateTime Modified { get; set; }

        /// <summary>
        /// Stamps Modified with local time at construction. Any later assignment overwrites it.
        /// </summary>
        public Category()
        {
            Modified = DateTime.Now;
        }
    }
}
