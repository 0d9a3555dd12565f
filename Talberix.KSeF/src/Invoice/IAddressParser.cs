using System.Runtime.InteropServices;

namespace Talberix.KSeF.Invoice
{
    /// <summary>
    /// Parser adresu zapisanego w jednym wierszu
    /// </summary>
    [ComVisible(true)]
    public interface IAddressParser
    {
        AxaptaAddress ParseAddress(string address);
    }
}
