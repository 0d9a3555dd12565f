namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Rodzaj paczki (v1, XML)
    /// </summary>
    public enum PackageTypeType
    {
        INVOICE_PACKAGE,
        INVOICE_PART,
        ORD_PACKAGE,
        ORD_PART,
        UPO_PACKAGE,
        UPO_PART
    }
}
