/*
 * Ship entity that owns its bars. In spreadsheet export only Name appears, and the Bar and
 * ZClosure exports pull it in through nested columns.
 */
using OfficeOpenXml.Attributes;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ShipLibraries.Models
{
    public class Ship
    {   
        [Key]
        [EpplusIgnore]
        public Guid ID { get; set; }
        
        [EpplusTableColumnAttribute(Header = "Πλοίο")]
        public string Name { get; set; }
        
        [EpplusIgnore]
        public virtual ICollection<Bar> Bars { get; set; } = new List<Bar>();
    }
}
