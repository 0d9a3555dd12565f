using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Pyramid2KsefXml
{
    /// <summary>
    /// Provides methods to compare the content of two strings, ignoring whitespace and case differences.
    /// </summary>
    /// <remarks>The ContentCompare class is useful for scenarios where text comparison should not be affected
    /// by variations in spacing, tabs, newlines, or letter casing, such as comparing log messages, code snippets, or
    /// formatted text.</remarks>
    public static class ContentCompare
    {
        /// <summary>
        /// Determines whether two strings are equal after normalizing both by removing whitespace and converting to
        /// lowercase.
        /// </summary>
        /// <remarks>This method is useful for comparing the semantic content of strings that may differ
        /// only in formatting.</remarks>
        /// <param name="content1">The first string to compare. Cannot be null.</param>
        /// <param name="content2">The second string to compare. Cannot be null.</param>
        /// <returns>true if the normalized versions of content1 and content2 are equal; otherwise, false.</returns>
        public static bool AreContentsEqual(string content1, string content2)
        {
            // Zwraca wartość logiczną wskazującą, czy dane obu przekazanych obiektów są takie same
            string normalized1 = NormalizeContent(content1);
            string normalized2 = NormalizeContent(content2);
            return normalized1 == normalized2;
    }

        /// <summary>
        /// Removes every whitespace character, not only leading and trailing ones, so "a b" and
        /// "ab" compare equal. Lowercasing uses the current culture, and a null argument throws
        /// here.
        /// </summary>
        private static string NormalizeContent(string content)
        {
            // Normalizes the content by removing whitespace and converting to lowercase
            return new string([.. content.Where(c => !char.IsWhiteSpace(c))]).ToLower();
    }

        /// <summary>
        /// Compares two objects for deep equality, ignoring case in string properties, and optionally excludes 
        /// specified fields and uses a custom string comparison delegate.
        /// </summary>
        /// <remarks> This method supports deep comparison of nested objects and collections, performing
        /// case-insensitive comparisons for string properties. Properties listed in fieldsExcluded are skipped from
        /// comparison. Use the stringComparisonDelegate to customize how string values are compared, such as for
        /// culture-specific or ordinal comparisons.</remarks>
        /// <param name="object1">The first object to compare for contents equality. Can be null.</param>
        /// <param name="object2">The second object to compare for contents equality. Can be null.</param>
        /// <param name="fieldsExcluded">An optional list of property names to exclude from the comparison. If null, no properties are excluded.</param>
        /// <param name="stringComparisonDelegate">An optional delegate used to compare string property values. If null, a case-insensitive ordinal comparison is used.</param>
        /// <returns>true if the objects are considered equal based on their properties, ignoring case for string properties;
        /// otherwise, false.</returns>
        public static bool AreContentsEqualIgnoreCase(this object? object1, object? object2, List<string>? fieldsExcluded = null, Func<string, string, bool>? stringComparisonDelegate = null)
    {
        // Two nulls count as equal and exactly one null as unequal; the same rule is applied to
        // each property value below.
        if (object1 == null && object2 == null)
            return true;
        if (object1 == null || object2 == null)
            return false;

            var type1 = object1.GetType();
            var type2 = object2.GetType();
            // Differing runtime types are unequal even when their properties match, so a derived
            // instance never equals its base.
            if (type1 != type2)
                return false;

            // Optionally, allow a delegate to customize string comparison (e.g., culture-sensitive)
            fieldsExcluded ??= [];
            // The default comparer ignores case but, unlike AreContentsEqual, keeps whitespace, so
            // "A B" and "ab" differ.
            stringComparisonDelegate ??= (s1, s2) => string.Equals(s1, s2, StringComparison.OrdinalIgnoreCase);
            var properties = type1.GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
            foreach (var prop in properties)
            {
                // Matched by simple property name at every depth, so excluding "Id" skips it on
                // nested objects and list items too.
                if (fieldsExcluded.Contains(prop.Name)) // Skip excluded fields
                    continue;
                var value1 = prop.GetValue(object1);
                var value2 = prop.GetValue(object2);
                if (value1 == null && value2 == null)
                    continue;
                if (value1 == null || value2 == null)
                    return false;
                if (prop.PropertyType == typeof(string))
                {
                    if (!stringComparisonDelegate(value1.ToString(), value2.ToString()))
                        return false;
                }
                else if (value1 is IEnumerable enum1 && value2 is IEnumerable enum2 && value1 is not string && value2 is not string)
                {
                    var list1 = enum1.Cast<object>().ToList();
                    var list2 = enum2.Cast<object>().ToList();
                    if (list1.Count != list2.Count)
                        return false;
                    for (int i = 0; i < list1.Count; i++)
                    {
                        // String items go through the string comparer; every other item goes
                        // through the full comparison.
                        if (list1[i] is string item1 && list2[i] is string item2)
                        {
                            if (!stringComparisonDelegate(item1, item2))
                                return false;
                        }
                        else if (!AreContentsEqualIgnoreCase(list1[i], list2[i], fieldsExcluded, stringComparisonDelegate))
                            return false;
                    }
                }
                else if (prop.PropertyType.IsClass && prop.PropertyType != typeof(string))
                {
                    if (!AreContentsEqualIgnoreCase(value1, value2, fieldsExcluded, stringComparisonDelegate))
                        return false;
                }
                else
                {
                    // Value types fall back to Equals, so a decimal 1.0 equals 1.00 and enums
                    // compare by value.
                    if (!value1.Equals(value2))
                        return false;
                }
            }
        return true;
    }
}
}
