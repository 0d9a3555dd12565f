namespace Talberix.KSeF.Communication.Invoice
{
    /// <summary>
    /// Rodzaj treści wysyłanej faktury (v1)
    /// </summary>
    public enum InvoicePayloadEnumType
    {
        encrypted,
        plain,
        encryptedInvoice = encrypted,
        plainInvoice = plain
    }
}
