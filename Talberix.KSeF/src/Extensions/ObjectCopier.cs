/*
 * Deep-copies an object into a new instance of another type whose members carry the same names,
 * using reflection. Types count as matching when their short names agree, so parallel classes from
 * different namespaces map onto each other. CopyObject walks public fields and properties and
 * hands each value to CopyValue. CopyValue passes simple values through, rebuilds lists and arrays
 * element by element, and recurses into CopyObject for nested objects. Property copies honour
 * XmlSerializer-style <Name>Specified flags and skip default values. Nothing tracks objects
 * already copied, so a shared reference becomes separate copies.
 */
namespace Talberix.KSeF.Extensions
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Reflection;

    public class ObjectCopier
    {
        /// <summary>
        /// Kopiuje pola i właściwości obiektu do nowej instancji obiektu wskazanego type za pomocą refleksji.
        /// </summary>
        /// <param name="obj">Obiekt do skopiowania</param>
        /// <param name="targetType">Typ obiektu docelowego</param>
        /// <returns>Nowa instancja określonego typu z skopiowanymi pola i właściwości</returns>
        public static object CopyObject(object obj, Type targetType)
        {
            if (obj == null)
            {
                return null;
            }
            if (targetType == null)
            {
                throw new ArgumentNullException(nameof(targetType));
            }

            Type sourceType = obj.GetType();
            // A simple value with the same type name needs no new instance; for example, an Int32
            // copied to an Int32 target is returned as it is.
            if (IsSimpleType(sourceType) && sourceType.Name == targetType.Name)
            {
                return obj;
            }

            // The target type needs a public parameterless constructor, since
            // Activator.CreateInstance throws otherwise.
            object newObj = Activator.CreateInstance(targetType);


            // Copy fields (public)
            FieldInfo[] fields = sourceType.GetFields(BindingFlags.Instance | BindingFlags.Public);
            foreach (FieldInfo field in fields)
            {
                Type fieldType = field.FieldType;

                FieldInfo targetField = targetType.GetField(field.Name, BindingFlags.Instance | BindingFlags.Public);
                // A field is copied to a field first, then to a writable property; field copies
                // never skip null or default values.
                if (targetField != null && TypeNameMatches(fieldType, targetField.FieldType))
                {
                    object sourceValue = field.GetValue(obj);
                    object valueToSet = CopyValue(sourceValue, targetField.FieldType);
                    targetField.SetValue(newObj, valueToSet);
                    continue;
                }

                PropertyInfo targetProp = targetType.GetProperty(field.Name, BindingFlags.Instance | BindingFlags.Public);
                if (targetProp != null && targetProp.CanWrite && TypeNameMatches(fieldType, targetProp.PropertyType))
                {
                    object sourceValue = field.GetValue(obj);
                    object valueToSet = CopyValue(sourceValue, targetProp.PropertyType);
                    targetProp.SetValue(newObj, valueToSet, null);
                }
            }

            // Copy properties (public only)
            PropertyInfo[] properties = sourceType.GetProperties(BindingFlags.Instance | BindingFlags.Public);
            foreach (PropertyInfo prop in properties)
            {
                // Write-only properties and indexers are skipped because they have no single value
                // to read.
                if (!prop.CanRead || prop.GetIndexParameters().Length > 0) continue;

                Type propType = prop.PropertyType;

                // 1) Property -> Property
                PropertyInfo targetProp = targetType.GetProperty(prop.Name, BindingFlags.Instance | BindingFlags.Public);
                if (targetProp != null && targetProp.CanWrite && TypeNameMatches(propType, targetProp.PropertyType))
                {
                    // 1) Jeśli istnieje odpowiadająca flaga "<Name>Specified" i jest false -> pomiń
                    PropertyInfo specProp = sourceType.GetProperty(prop.Name + "Specified", BindingFlags.Instance | BindingFlags.Public);
                    // The cast assumes the flag is a bool; a false flag leaves the target member
                    // at the value its constructor set.
                    if (specProp != null && !(bool)(specProp.GetValue(obj, null)))
                    {
                        continue; // pomiń kopiowanie tej wartości
                    }

                    object sourceValue = prop.GetValue(obj, null);
                    object valueToSet = CopyValue(sourceValue, targetProp.PropertyType);

                    // 2) Pomiń NULL/„domyślne”; wartość z flagą "<Name>Specified" i wyliczenie zapisywane w XML są zawsze ustawione
                    bool xmlValue = specProp != null || (propType.IsEnum && !prop.IsDefined(typeof(System.Xml.Serialization.XmlIgnoreAttribute), false));
                    // For example, an int property holding 0 with no flag is not set, while an
                    // enum at its zero member still is, because a zero enum can be a real choice
                    // in XML. The flag properties pass through this path too, so a true flag is
                    // copied and a false one is dropped.
                    if (valueToSet == null || (!xmlValue && IsDefaultForType(valueToSet, targetProp.PropertyType)))
                    {
                        continue;
                    }


                    targetProp.SetValue(newObj, valueToSet, null);
                    continue;
                }

                // 2) Property -> Field
                FieldInfo targetField = targetType.GetField(prop.Name, BindingFlags.Instance | BindingFlags.Public);
                // Copies from a property to a field skip the flag and default checks.
                if (targetField != null && TypeNameMatches(propType, targetField.FieldType))
                {
                    object sourceValue = prop.GetValue(obj, null);
                    object valueToSet = CopyValue(sourceValue, targetField.FieldType);
                    targetField.SetValue(newObj, valueToSet);
                }
            }

            return newObj;
        }




        /// <summary>
        /// Converts one member value to the target member type and returns null whenever the shapes
        /// don't line up. Callers write that null into the target, except the property-to-property
        /// path, which skips it.
        /// </summary>
        private static object CopyValue(object sourceValue, Type targetMemberType)
        {
            if (sourceValue == null)
            {
                return null;
            }

            Type sourceValueType = sourceValue.GetType();
            Type targetType = targetMemberType;

            // Obsługa Nullable underlying
            Type underlyingSource = Nullable.GetUnderlyingType(sourceValueType) ?? sourceValueType;
            // A boxed value is never Nullable, so only the target side really needs unwrapping;
            // for example, int into int? compares Int32 with Int32.
            Type underlyingTarget = Nullable.GetUnderlyingType(targetType) ?? targetType;

            // 1) Proste typy i enum
            if (IsSimpleType(underlyingTarget) && underlyingSource.Name == underlyingTarget.Name)
            {
                // Same-named enums from different types are mapped by member name. ToString gives
                // the member name, TryParse looks it up in the target type, and the result is null
                // when it doesn't parse.
                if (underlyingTarget.IsEnum && underlyingSource.IsEnum && underlyingSource != underlyingTarget)
                {
                    return Enum.TryParse(underlyingTarget, sourceValue.ToString(), out object targetValue) ? targetValue : null;
                }
                return sourceValue;
            }

            // 2) List<T> -> List<U>
            if (targetType.IsGenericType &&
                targetType.GetGenericTypeDefinition() == typeof(List<>) &&
                sourceValueType.IsGenericType &&
                sourceValueType.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type srcElem = sourceValueType.GetGenericArguments()[0];
                Type dstElem = targetType.GetGenericArguments()[0];

                // Lists map only to List<> targets whose element type names agree; other element
                // types give null rather than a partial list.
                if (!TypeNameMatches(srcElem, dstElem))
                    return null;

                IList srcList = (IList)sourceValue;
                IList dstList = (IList)Activator.CreateInstance(targetType);

                // Puste elementy są przenoszone jako null
                foreach (object item in srcList)
                {
                    // Null items stay in place, so the copy keeps the count and order of the
                    // source.
                    object converted = item == null
                        ? null
                        : (IsSimpleType(dstElem) ? CopyValue(item, dstElem) : CopyObject(item, dstElem));
                    dstList.Add(converted);
                }

                return dstList;
            }

            // 3) Tablice T[] -> U[]
            if (targetType.IsArray && sourceValueType.IsArray)
            {
                Type srcElem = sourceValueType.GetElementType();
                Type dstElem = targetType.GetElementType();

                if (!TypeNameMatches(srcElem, dstElem))
                    return null;

                Array srcArr = (Array)sourceValue;
                Array dstArr = Array.CreateInstance(dstElem, srcArr.Length);

                for (int i = 0; i < srcArr.Length; i++)
                {
                    object item = srcArr.GetValue(i);
                    object newItem = item == null ? null : (IsSimpleType(dstElem) ? CopyValue(item, dstElem) : CopyObject(item, dstElem));
                    dstArr.SetValue(newItem, i);
                }
                return dstArr;
            }

            // 4) Obiekt złożony -> nowa instancja dokładnie typu będącego celem
            if (TypeNameMatches(underlyingSource, underlyingTarget))
            {
                return CopyObject(sourceValue, underlyingTarget);
            }

            // Niezgodny typ -> pomiń
            return null;
        }



        private static bool TypeNameMatches(Type source, Type target)
        {
            if (source == null || target == null) return false;
            // Obsługa Nullable<T> – porównujemy underlying types po obu stronach
            source = Nullable.GetUnderlyingType(source) ?? source;
            target = Nullable.GetUnderlyingType(target) ?? target;

            // Only Name is compared, ordinally, so namespaces and generic arguments are ignored;
            // for example, List<A> and List<B> both have the Name List`1 and match here.
            return string.Equals(source.Name, target.Name, StringComparison.Ordinal);
        }

        /// <summary>
        /// Leaf types are passed on as they are; every other type is rebuilt member by member.
        /// </summary>
        internal static bool IsSimpleType(Type type)
        {
            // Obsługa Nullable<T> – rozwiń do typu bazowego
            type = Nullable.GetUnderlyingType(type) ?? type;

            // Wszystkie prymitywy i enumy
            if (type.IsPrimitive || type.IsEnum) return true;

            // Powszechnie używane wartościowe scalar types
            return type == typeof(string)
                || type == typeof(decimal)
                || type == typeof(DateTime)
                || type == typeof(TimeSpan)
                || type == typeof(Guid);
        }

        /// <summary>
        /// Reference types are never default once non-null, so an empty string is still copied.
        /// Value types are compared with the default of the target's underlying type and of the
        /// value's own runtime type, e.g. 0m against decimal gives true.
        /// </summary>
        private static bool IsDefaultForType(object value, Type targetType)
        {
            if (value == null) return true; // referencja lub Nullable bez wartości

            Type t = Nullable.GetUnderlyingType(targetType) ?? targetType;

            // Dla typów referencyjnych przyjmujemy null jako „brak wartości”
            if (!t.IsValueType)
                return false;

            // Dla typów wartościowych porównujemy do default(T)
            object defaultValue = Activator.CreateInstance(t);
            // Uwaga: dla structów trzeba używać Equals
            // value jest boxed struct; Equals zadziała poprawnie
            return value.Equals(defaultValue) || value.Equals(Activator.CreateInstance(value.GetType()));
        }
    }
}
