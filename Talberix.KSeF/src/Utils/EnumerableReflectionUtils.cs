/*
 * Reflection helpers for walking collection values, where a string never counts as a collection
 * even though it is enumerable. IsEnumerableType and IsEnumerableProperty answer whether a type or
 * property holds a sequence. EnumerateProperty and ToEnumerable turn any property value or object
 * into an IEnumerable, falling back to an empty sequence, so callers can loop without null or type
 * checks. GetEnumerableElementType finds the item type of an array or generic sequence.
 */
#nullable enable

using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace Talberix.KSeF.Utils
{
    public static class EnumerableReflectionUtils
    {
        public static bool IsEnumerableType(Type? type)
        {
            if (type is null)
            {
                return false;
            }

            if (type == typeof(string))
            {
                return false;
            }

            // Any type implementing the non-generic IEnumerable passes, including arrays, lists,
            // dictionaries and the IEnumerable interface type itself.
            return typeof(IEnumerable).IsAssignableFrom(type);
        }

        public static bool IsEnumerableProperty(PropertyInfo? property)
        {
            if (property is null)
            {
                return false;
            }

            return IsEnumerableType(property.PropertyType);
        }

        public static IEnumerable EnumerateProperty(PropertyInfo? property, object? instance)
        {
            if (property is null || instance is null)
            {
                return Empty();
            }

            // Exceptions thrown inside the property getter still reach the caller, wrapped by
            // reflection.
            return ToEnumerable(property.GetValue(instance, null));
        }

        public static IEnumerable ToEnumerable(object? value)
        {
            if (value is null)
            {
                return Empty();
            }

            if (value is string)
            {
                return Empty();
            }

            // A value that is not a sequence gives an empty sequence rather than an error, so a
            // scalar property simply yields no items.
            IEnumerable? enumerable = value as IEnumerable;
            if (enumerable is not null)
            {
                return enumerable;
            }

            return Empty();
        }

        public static Type? GetEnumerableElementType(Type? type)
        {
            if (type is null)
            {
                return null;
            }

            if (type == typeof(string))
            {
                return null;
            }

            // Arrays are answered directly, e.g. int[] gives int.
            if (type.IsArray)
            {
                return type.GetElementType();
            }

            if (type.IsGenericType)
            {
                Type definition = type.GetGenericTypeDefinition();
                // This covers a type that is itself IEnumerable<T>, which does not list itself
                // among its own interfaces.
                if (definition == typeof(IEnumerable<>))
                {
                    return type.GetGenericArguments()[0];
                }
            }

            // The first generic IEnumerable<> interface found wins. For example,
            // Dictionary<string,int> gives KeyValuePair<string,int>. A type with only the
            // non-generic IEnumerable, such as ArrayList, gives null.
            Type[] interfaces = type.GetInterfaces();
            for (int i = 0; i < interfaces.Length; i++)
            {
                Type item = interfaces[i];
                if (item.IsGenericType)
                {
                    Type definition = item.GetGenericTypeDefinition();
                    if (definition == typeof(IEnumerable<>))
                    {
                        return item.GetGenericArguments()[0];
                    }
                }
            }

            return null;
        }

        private static IEnumerable Empty()
        {
            // A new empty array is returned on each call.
            return new object[0];
        }
    }
}
