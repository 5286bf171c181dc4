/*
 * Z closure record for a bar, holding stored net, VAT, total, cash and card amounts plus its
 * documents. The amounts are plain fields, not computed from Documents. EPPlus attributes lay out
 * the export table.
 */
using OfficeOpenXml.Attributes;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ShipLibraries.Models
{
    public class ZClosure
    {
        [Key]
        [EpplusIgnore]
        public Guid ID { get; set; }

        [EpplusIgnore] 
        public Guid? BarID { get; set; }
        /// <summary>
        /// The nested export pulls in Bar's exported columns: the bar name and, through Bar's own
        /// nested Ship, the ship name.
        /// </summary>
        [EpplusNestedTableColumnAttribute]
        public virtual ShipLibraries.Models.Bar Bar { get; set; }
        [EpplusTableColumnAttribute(Header = "Αριθμός")]
        public int Number { get; set; }
        /// <summary>
        /// The date column is shown in day/month/year format.
        /// </summary>
        [EpplusTableColumnAttribute(Header = "Ημερομηνία", NumberFormat = "dd/MM/yyyy")]
        public DateTime Date { get; set; }
        /// <summary>
        /// Each money column shows two decimals with a euro sign and gets a Sum in the totals row.
        /// Example: closures with NetAmount 100 and 50 show 150.00 €.
        /// </summary>
        [EpplusTableColumnAttribute(Header = "Καθαρή Αξία" ,NumberFormat = "#,##0.00 €" , TotalsRowFunction = OfficeOpenXml.Table.RowFunctions.Sum, TotalsRowNumberFormat = "#,##0.00 €")]
        public decimal NetAmount { get; set; }
        [EpplusTableColumnAttribute(Header = "Αξία Φ.Π.Α.", NumberFormat = "#,##0.00 €", TotalsRowFunction = OfficeOpenXml.Table.RowFunctions.Sum, TotalsRowNumberFormat = "#,##0.00 €")]
        public decimal VatAmount { get; set; }
        [EpplusTableColumnAttribute(Header = "Σύνολο", NumberFormat = "#,##0.00 €", TotalsRowFunction = OfficeOpenXml.Table.RowFunctions.Sum, TotalsRowNumberFormat = "#,##0.00 €")]
        public decimal TotalAmount { get; set; }

        [EpplusTableColumnAttribute(Header = "Μετρητά", NumberFormat = "#,##0.00 €", TotalsRowFunction = OfficeOpenXml.Table.RowFunctions.Sum, TotalsRowNumberFormat = "#,##0.00 €")]
        public decimal CashAmount { get; set; }

        [EpplusTableColumnAttribute(Header = "Κάρτα", NumberFormat = "#,##0.00 €", TotalsRowFunction = OfficeOpenXml.Table.RowFunctions.Sum, TotalsRowNumberFormat = "#,##0.00 €")]
        public decimal CardAmount { get; set; }

        /// <summary>
        /// Commited and Documents are left out of the export.
        /// </summary>
        [EpplusIgnore]
        public bool Commited {  get; set; }
        [EpplusIgnore]
        public virtual List<Document> Documents { get; set; } = new List<Document>();
    }
}
