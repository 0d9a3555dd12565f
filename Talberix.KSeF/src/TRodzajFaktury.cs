using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Talberix.KSeF
{
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    [XmlType(Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public enum TRodzajFaktury
    {
        
        /// <summary>
        /// Faktura podstawowa
        /// </summary>
        [HelpInfo("Faktura podstawowa")]
        VAT,

        /// <summary>
        /// Faktura korygująca
        /// </summary>
        [HelpInfo("Faktura korygująca")]
        KOR,

        /// <summary>
        /// Faktura dokumentująca otrzymanie zapłaty lub jej części przed dokonaniem czynności oraz faktura wystawiona w związku z art. 106f ust. 4 ustawy (faktura zaliczkowa)
        /// </summary>
        [HelpInfo("Faktura dokumentująca otrzymanie zapłaty lub jej części przed dokonaniem czynności o" +
            "raz faktura wystawiona w związku z art. 106f ust. 4 ustawy (faktura zaliczkowa)")]
        ZAL,

        /// <summary>
        /// Faktura wystawiona w związku z art. 106f ust. 3 ustawy
        /// </summary>
        [HelpInfo("Faktura wystawiona w związku z art. 106f ust. 3 ustawy")]
        ROZ,

        /// <summary>
        /// Faktura, o której mowa w art. 106e ust. 5 pkt 3 ustawy
        /// </summary>
        [HelpInfo("Faktura, o której mowa w art. 106e ust. 5 pkt 3 ustawy")]
        UPR,

        /// <summary>
        /// Faktura korygująca fakturę dokumentującą otrzymanie zapłaty lub jej części przed dokonaniem czynności oraz fakturę wystawioną w związku z art. 106f ust. 4 ustawy (faktura korygująca fakturę zaliczkową)
        /// </summary>
        [HelpInfo("Faktura korygująca fakturę dokumentującą otrzymanie zapłaty lub jej części przed do" +
            "konaniem czynności oraz fakturę wystawioną w związku z art. 106f ust. 4 ustawy (fa" +
            "ktura korygująca fakturę zaliczkową)")]
        KOR_ZAL,

        /// <summary>
        /// Faktura korygująca fakturę wystawioną w związku z art. 106f ust. 3 ustawy
        /// </summary>
        [HelpInfo("Faktura korygująca fakturę wystawioną w związku z art. 106f ust. 3 ustawy")]
        KOR_ROZ,
    }
}
