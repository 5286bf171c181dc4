/*
 * Customer record with a running monthly turnover, a discount and an optional ship link, plus a
 * customer type that defaults to Free.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ShipLibraries.Models
{
    public class Customer
    {
        [Key]
        public Guid ID { get; set; }
        public string Name { get; set; }
        public decimal MonthlyTurnover { get; set; }
        public DateTime LastUpdated { get; set; }
        public Guid? ShipID { get; set; }
        public virtual Ship Ship { get; set; }
        
        /// <summary>
        /// The backing field starts at zero, so Discount is 0 until it is set.
        /// </summary>
        decimal _discount = 0;
        public decimal Discount { get => _discount; set => _discount = value; }

        private void ResetMonthlyTurnoverIfNeeded()
        {
            if (LastUpdated.Day != 1 || DateTime.Now.Month != LastUpdated.Month)
            {
                MonthlyTurnover = Decimal.Zero;
                LastUpdated = DateTime.Now;
            }
        }

        /// <summary>
        /// Adds to the running total without any reset, then stamps LastUpdated with local time. A
        /// negative amount lowers the total.
        /// </summary>
        public void AddTurnover(decimal turnover)
        {
            MonthlyTurnover += turnover;
            LastUpdated = DateTime.Now;
        }

        public CustomerType CustomerType { get; set; } = CustomerType.Free;
    }




    public enum CustomerType
    {
        Free,
        Έπκτωση
    }
}
