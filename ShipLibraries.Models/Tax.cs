/*
 * A named tax rate. Rate is a percentage, so 24 means 24% when DocumentLine applies it.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ShipLibraries.Models
{
    public class Tax
    {
        [Key]
        public Guid ID { get; set; }
        public string Name { get; set; }
        public decimal Rate { get; set; }
        public DateTime Modified { get; set; }

        /// <summary>
        /// Stamps Modified with local time at construction.
        /// </summary>
        public Tax()
        {
            Modified = DateTime.Now;
        }
    }
}
