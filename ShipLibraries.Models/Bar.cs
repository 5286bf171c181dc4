/*
 * Entity for a bar that belongs to one ship and one warehouse and owns its documents, with EPPlus
 * attributes that shape a spreadsheet export.
 */
using OfficeOpenXml.Attributes;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ShipLibraries.Models
{
    public class Bar
    {
        [Key]
        [EpplusIgnore]
        public Guid ID { get; set; }
        
        /// <summary>
        /// Name is the only column exported directly. The nested Ship attribute below adds the
        /// ship's own exported column beside it.
        /// </summary>
        [EpplusTableColumnAttribute(Header ="Bar")]
        public string Name { get; set; }
        
        [EpplusIgnore]
        public virtual Warehouse Warehouse { get; set; }
        [EpplusIgnore]
        public Guid ShipID { get; set; }
        [EpplusNestedTableColumnAttribute]
        public virtual Ship Ship { get; set; }
        
        [EpplusIgnore]
        public virtual ICollection<Document> Documents { get; set; } = new List<Document>();
        [EpplusIgnore]
        public Guid WarehouseID { get; set; }

    }
}
