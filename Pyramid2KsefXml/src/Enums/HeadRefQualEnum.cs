/*
 * Qualifiers matched by exact name against a HEADREF entry's Head_Ref_Qual text; every member but
 * AAK carries a help keyword naming its reference, such as customer order number.
 */
using System.ComponentModel.Design;

namespace Pyramid2KsefXml.Enums
{
    public enum HeadRefQualEnum
    {
        [HelpKeyword("Numer zamówienia klienta")]
        ON,

        [HelpKeyword("Odniesienie do faktury obciążającej, tylko w przypadku noty kredytowej")]
        IV,

        [HelpKeyword("Numer zamówienia Pyramids")]
        VN,

        [HelpKeyword("Numer listu przewozowego, tylko jeśli zainstalowano moduł EDI bas lub EDI Plan dostaw")]
        DQ,

        [HelpKeyword("Adres e-mail faktury")]
        INVEMAIL,

        AAK
    }
}
