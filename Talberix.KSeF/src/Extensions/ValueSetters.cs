using System;
using System.Linq;
using System.Xml.Serialization;

namespace Talberix.KSeF.Extensions
{
    public static class ValueSetters
    {
        /// <summary>
        /// Zwraca nazwę elementu wyliczenia dla jego wartości XML (np. "0 KR" - Item0_KR) lub dla jego nazwy; null, gdy brak
        /// </summary>
        public static string EnumValueTranslated(Type enumType, string value)
        {
            var field = enumType.GetFields().FirstOrDefault(f => f.IsLiteral &&
                ((f.GetCustomAttributes(typeof(XmlEnumAttribute), false).FirstOrDefault() as XmlEnumAttribute)?.Name == value || f.Name == value));
            return field?.Name;
        }
    }
}
