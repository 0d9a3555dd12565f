/*
 * Marks an invoice line as plain, or as its before- or after-correction state.
 */
namespace Pyramid2KsefXml.Enums
{
    public enum InvoiceLineModifier
    {
        NONE,
        TO_BEFORE_CORRECTION,
        TO_AFTER_CORRECTION
    }
}
