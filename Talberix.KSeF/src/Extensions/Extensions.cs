using System;
using System.IO;
using System.Linq;

namespace Talberix.KSeF.Extensions
{
    public static class Extensions
    {
        /// <summary>
        /// Opis (HelpInfo) wartości; dla elementu wyliczenia opis tego elementu
        /// </summary>
        public static string GetHelpInfo(object value)
        {
            if (value == null)
                return "";
            var member = value is Enum ? value.GetType().GetField(value.ToString()) : (System.Reflection.MemberInfo)value.GetType();
            return (member?.GetCustomAttributes(typeof(HelpInfoAttribute), false).FirstOrDefault() as HelpInfoAttribute)?.helpInfo ?? "";
        }

        /// <summary>
        /// Opis (HelpInfo) właściwości obiektu
        /// </summary>
        public static string GetHelpInfo(this object obj, string propertyName)
        {
            var prop = obj.GetType().GetProperty(propertyName);
            return (prop?.GetCustomAttributes(typeof(HelpInfoAttribute), true).FirstOrDefault() as HelpInfoAttribute)?.helpInfo ?? "";
        }

        /// <summary>
        /// Zapisuje obiekt do pliku XML (XmlSerializer, UTF-8, z wcięciami)
        /// </summary>
        public static void SaveToXMLFile<T>(this T obj, string filename)
        {
            File.WriteAllText(filename, new SerializeDeserialize<T>().SerializeData(obj, false, true), System.Text.Encoding.UTF8);
        }

        public static int NotEmptyStringsCount(this string[] values)
        {
            return values.Count(v => !string.IsNullOrEmpty(v));
        }

        /// <summary>
        /// Liczba właściwości, których flaga Specified jest ustawiona
        /// </summary>
        public static int SpecifiedPropertiesCount(this object obj, params string[] propertyNames)
        {
            return propertyNames.Count(p => obj.HasValueSet(p));
        }

        public static bool IsSimpleType(this Type type) => ObjectCopier.IsSimpleType(type);

        /// <summary>
        /// Tekst bez znaków niedozwolonych w nazwie pliku
        /// </summary>
        public static string FileNameCleared(this string fileName)
        {
            return string.Concat(fileName.Split(Path.GetInvalidFileNameChars().Concat(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }).ToArray()));
        }
    }
}
