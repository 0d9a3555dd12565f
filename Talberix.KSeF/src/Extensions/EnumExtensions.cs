using System;

namespace Talberix.KSeF.Extensions
{
    public static class EnumExtensions
    {
        /// <summary>
        /// The result is true when every bit of flag is set in value. A zero flag therefore always
        /// gives true.
        /// </summary>
        public static bool HasFlag(this Enum value, Enum flag)
        {
            if (value == null)
                throw new ArgumentNullException(nameof(value));
            if (flag == null)
                throw new ArgumentNullException(nameof(flag));

            // Ensure both enums are of the same type
            if (value.GetType() != flag.GetType())
                throw new ArgumentException("Enum types must match.");

            // Convert to integral type and perform bitwise AND
            ulong valueInt = Convert.ToUInt64(value);
            ulong flagInt = Convert.ToUInt64(flag);

            return (valueInt & flagInt) == flagInt;
        }
    }
}
