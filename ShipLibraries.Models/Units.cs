/*
 * A product's unit of measure, chosen from five fixed members.
 */
namespace ShipLibraries.Models
{
    public enum Units
    {
        ΤΜΧ,
        ΜΡΔ,
        ΚΙΛ,
        ΠΑΚ,
        ΜΑΤΣ
    }
}
