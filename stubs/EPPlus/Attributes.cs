// Stand-in for the EPPlus attribute types that ShipLibraries.Models carries. EPPlus 4.x lacks them and
// EPPlus 5 and newer is under a non-commercial licence, so the project does not take it. It holds only
// the members the models use; nothing in the project exports a spreadsheet, so nothing reads them.
using System;

namespace OfficeOpenXml.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class EpplusIgnore : Attribute { }

    [AttributeUsage(AttributeTargets.Property)]
    public class EpplusTableColumnAttribute : Attribute
    {
        public string Header { get; set; }
        public string NumberFormat { get; set; }
        public OfficeOpenXml.Table.RowFunctions TotalsRowFunction { get; set; }
        public string TotalsRowNumberFormat { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class EpplusNestedTableColumnAttribute : Attribute { }
}

namespace OfficeOpenXml.Table
{
    public enum RowFunctions
    {
        None,
        Sum
    }
}
