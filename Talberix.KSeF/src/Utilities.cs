using System;

namespace Talberix.KSeF
{
    public static class Utilities
    {
        /// <summary>
        /// Wartość pola wyboru wskazuje nazwę właściwości: ustawia jej flagę Specified, a pole typu wyliczeniowego na "1"
        /// </summary>
        public static void SetRelatedFieldsFromEnum(this object obj, Enum value)
        {
            var name = value.ToString();
            var prop = obj.GetType().GetProperty(name);
            if (prop != null && prop.PropertyType.IsEnum)
                obj.SetEnumValue(name, "1");
            obj.GetType().GetProperty(name + "Specified")?.SetValue(obj, true);
        }
    }
}
