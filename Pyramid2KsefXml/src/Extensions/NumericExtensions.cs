using System;
using System.Linq;

namespace Pyramid2KsefXml.Extensions
{
    /// <summary>
    /// Number parsing that does not depend on the machine culture.
    /// </summary>
    public static class NumericExtensions
    {
        /// <summary>
        /// Konwertuje string na Nullable<decimal> przy użyciu kultury inwariantnej.
        /// </summary>
        /// <param name="value">Wartość jako string.</param>
        /// <returns>Wartość jako Nullable<decimal>.</returns>
        public static decimal? ToNullDecimal(this string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }

            if (decimal.TryParse(value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out var result))
            {
                return result;
            }

            return null;
        }

        /// <summary>
        /// Konwertuje string na decimal przy użyciu kultury inwariantnej.
        /// </summary>
        /// <param name="value">Wartość jako string.</param>
        /// <returns>Wartość jako decimal.</returns>
        public static decimal ToDecimal(this string value)
        {
            if (decimal.TryParse(value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out var result))
            {
                return result;
            }

            return 0;
        }
    }
}
