/*
 * Role codes matched by exact name against an FTG block's Code: seller, payment recipient, buyer,
 * invoice recipient and main consignee, each with help text.
 */
using Talberix.KSeF;

namespace Pyramid2KsefXml.Enums
{
    public enum FtgCode
    {
        [HelpInfo("Sprzedawca")]
        SE,

        [HelpInfo("Odbiorca płatności")]
        PE,

        [HelpInfo("Nabywca")]
        BY,

        [HelpInfo("Odbiorca faktury; wartości pobierane są z pola „Klient faktury”, jeśli istnieje, w przeciwnym razie z pola „Klient zamówienia”.")]
        IV,

        [HelpInfo("Główny odbiorca towaru")]
        CN
    }
}
