using System.Runtime.InteropServices;

namespace Talberix.KSeF.Invoice
{
    /// <summary>
    /// Adres rozbity na ulicę, kod pocztowy i miasto
    /// </summary>
    [ComVisible(true)]
    public class AxaptaAddress
    {
        public string Street { get; set; }
        public string PostalCode { get; set; }
        public string City { get; set; }
    }
}
