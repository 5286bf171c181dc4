/*
 * A named kind of document, each carrying one of three movement directions: import, export or
 * transit.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ShipLibraries.Models
{
    public class DocumentType
    {
        [Key]
        public Guid ID { get; set; }
        public string Name { get; set; }
        public DocumentMovementType MovementType { get; set; }
    }

    public enum DocumentMovementType
    {
        Import,
        Export,
        Transit
    }
}
