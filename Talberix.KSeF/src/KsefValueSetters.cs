/*
 * Sets, increments and converts public properties of objects by name through reflection.
 * SetFieldValue routes by property and value type: a string into an enum goes through SetEnumValue
 * and EnumTryParse, a bool into an enum or bool goes through SetBoolValue, and anything else goes
 * through Convert.ChangeType. Every public setter except SetFieldGenericValue starts with
 * validateSetValueParams, and each successful assignment also sets a matching "<name>Specified"
 * property to true. Reported failures follow one pattern: the message goes to errorLog when one is
 * given, and a ValueMismatchException is thrown unless doNotThrowErrors is true, in which case the
 * call just returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using Chilkat;

namespace Talberix.KSeF
{
    #region KsefValueSetters

    public static class KsefValueSetters
    {
        /// <summary>
        /// Assigns value to the named property, converting it to the property's type. With
        /// doNotThrowErrors set, a missing object, a missing property or a failed conversion only
        /// lands in errorLog and leaves the property unchanged.
        /// </summary>
        public static void SetFieldValue(this object obj, string fieldName, object value, bool doNotThrowErrors = false, List<string> errorLog = null)
        {
            if (!validateSetValueParams(obj, fieldName, value, doNotThrowErrors, errorLog))
            {
                return;
            }

            var prop = obj.GetType().GetProperty(fieldName);

            if (prop != null)
            {
                // A string aimed at an enum is resolved by member name, including the "Item"
                // prefix handling of EnumTryParse, rather than by Convert.ChangeType.
                if (prop.PropertyType.IsEnum && value.GetType() == typeof(string))
                {
                    SetEnumValue(obj, fieldName, value.ToString(), doNotThrowErrors, errorLog);
                    return;
                }

                // A bool aimed at an enum or bool property goes to SetBoolValue. Any other value
                // type falls through to the general conversion below.
                if (prop.PropertyType.IsEnum || prop.PropertyType == typeof(bool))
                {
                    if (value.GetType() == typeof(bool))
                    {
                        SetBoolValue(obj, fieldName, Convert.ToBoolean(value), doNotThrowErrors, errorLog);
                        return;
                    }
                }

                try
                {
                    // Convert.ChangeType handles conversions such as "12" into int 12. The
                    // Specified flag is set only after the assignment succeeds, so a failed
                    // conversion leaves both untouched.
                    prop.SetValue(obj, Convert.ChangeType(value, prop.PropertyType), null);
                    setConnectedSpecifiedProperty(obj, fieldName);
                }
                catch (Exception ex)
                {
                    string errMessage = $"Błąd przypisywania właściwości {fieldName}=\"{value.ToString()}\" dla obiektu {obj.GetType().Name}";
                    if (errorLog != null)
                    {
                        errorLog.Add(errMessage);
                    }

                    if (!doNotThrowErrors)
                    {
                        throw new ValueMismatchException(errMessage, ex.InnerException);
                    }
                }
            }
        }

        /// <summary>
        /// Adds value to the current numeric value of the named property and writes the sum back in
        /// the property's own type. Non-numeric properties are rejected before anything is read.
        /// </summary>
        public static void IncFieldValue(this object obj, string fieldName, object value, bool doNotThrowErrors = false, List<string> errorLog = null)
        {
            if (!validateSetValueParams(obj, fieldName, value, doNotThrowErrors, errorLog))
            {
                return;
            }

            var prop = obj.GetType().GetProperty(fieldName);

            if (prop != null)
            {
                var tempType = prop.PropertyType;
                // Only the built-in integral and floating types and decimal pass. Nullable
                // numerics, strings and enums are reported as non-numeric.
                if (tempType != typeof(decimal) && tempType != typeof(int) && tempType != typeof(long) && tempType != typeof(double) && tempType != typeof(float) && tempType != typeof(short) && tempType != typeof(byte) && tempType != typeof(uint) && tempType != typeof(ulong) && tempType != typeof(ushort) && tempType != typeof(sbyte))
                {
                    string errMessage = $"Właściwość {fieldName} typu {obj.GetType().Name} nie jest typem numerycznym (typ: {tempType.Name})";
                    if (errorLog != null)
                    {
                        errorLog.Add(errMessage);
                    }

                    if (!doNotThrowErrors)
                    {
                        throw new ValueMismatchException(errMessage);
                    }

                    return;
                }

                try
                {
                    // The sum is worked out in decimal. For example, an int property holding 5 and
                    // value "3" gives 3m + 5m = 8m, which ChangeType turns back into 8.
                    decimal temp = Convert.ToDecimal(prop.GetValue(obj, null));
                    // When the current value is 0, value is not converted here at all and goes
                    // straight to ChangeType. For example, "3" into an int property at 0 becomes
                    // 3.
                    if (temp != 0m)
                    {
                        value = Convert.ToDecimal(value) + temp;
                    }

                    prop.SetValue(obj, Convert.ChangeType(value, prop.PropertyType), null);
                    setConnectedSpecifiedProperty(obj, fieldName);
                }
                catch (Exception ex)
                {
                    string errMessage = $"Błąd zwiększania właściwości {fieldName}=\"{value.ToString()}\" dla obiektu {obj.GetType().Name}";
                    if (errorLog != null)
                    {
                        errorLog.Add(errMessage);
                    }

                    if (!doNotThrowErrors)
                    {
                        throw new ValueMismatchException(errMessage, ex.InnerException);
                    }
                }
            }
        }

        /// <summary>
        /// The XmlSerializer writes an optional value-type member only when its
        /// "&lt;name&gt;Specified" flag is true. Setting the flag here makes every assigned value
        /// appear in the output.
        /// </summary>
        private static void setConnectedSpecifiedProperty(object obj, string fieldName)
        {
            var connectedSpecifiedProp = obj.GetType().GetProperty(fieldName + "Specified");
            if (connectedSpecifiedProp != null)
            {
                connectedSpecifiedProp.SetValue(obj, true, null);
            }
        }

        /// <summary>
        /// Sets the property without prior validation or error logging. It converts value to its
        /// own runtime type, not the property's, so value must already fit the property. It also
        /// marks the "&lt;name&gt;Specified" flag.
        /// </summary>
        public static void SetFieldGenericValue<T>(this object wiersz, string fieldName, T value)
        {
            PropertyInfo prop = wiersz.GetType().GetProperty(fieldName);

            if (prop != null)
            {
                prop.SetValue(wiersz, Convert.ChangeType(value, value.GetType()), null);
                prop = wiersz.GetType().GetProperty(fieldName + "Specified");
                if (prop != null)
                {
                    prop.SetValue(wiersz, true, null);
                }
            }
        }

        /// <summary>
        /// Parses enumValueName into the property's enum type and assigns it. Errors are reported
        /// through errorLog and doNotThrowErrors.
        /// </summary>
        public static void SetEnumValue(this object obj, string propertyName, string enumValueName, bool doNotThrowErrors = false, List<string> errorLog = null)
        {
            if (!validateSetValueParams(obj, propertyName, enumValueName, doNotThrowErrors, errorLog))
            {
                return;
            }

            // A null or empty name is a silent no-op, so the property and its Specified flag keep
            // their previous values.
            if (string.IsNullOrEmpty(enumValueName))
            {
                return;
            }

            // The property is known to exist here because validateSetValueParams passed.
            var prop = obj.GetType().GetProperty(propertyName);
            string enumTypeName = prop.PropertyType.Name;
            Type enumType = prop.PropertyType;

            object enumValue;
            Exception conversionException;
            // On failure, conversionException holds the last parse error from EnumTryParse. Its
            // message becomes part of the reported text.
            if (!EnumTryParse(enumType, enumValueName, out enumValue, out conversionException))
            {
                var errMessage = $"Błąd konwersji enum {enumType.Name} ({conversionException.Message})";
                if (!string.IsNullOrEmpty(errMessage))
                {
                    if (errorLog != null)
                    {
                        errorLog.Add(errMessage);
                    }

                    if (!doNotThrowErrors)
                    {
                        throw new ValueMismatchException(errMessage, conversionException.InnerException);
                    }

                    return;
                }
            }

            try
            {
                prop.SetValue(obj, enumValue, null);
                setConnectedSpecifiedProperty(obj, propertyName);
            }
            catch (Exception ex)
            {
                string errMessage = $"Błąd przypisywania wartości {propertyName}={enumTypeName}.{enumValueName} (" + ex.Message;
                if (errorLog != null)
                {
                    errorLog.Add(errMessage);
                }

                if (!doNotThrowErrors)
                {
                    throw new ValueMismatchException(errMessage, ex.InnerException);
                }
            }
        }

        /// <summary>
        /// Tries the name as given, then with an "Item" prefix. This matches enum members whose
        /// identifiers start with "Item". It never throws: on failure it returns false, sets value
        /// to null and puts the last parse exception in ex.
        /// </summary>
        public static bool EnumTryParse(Type enumType, string enumValueName, out object value, out Exception ex)
        {
            // All-digit input is prefixed up front, so "2" is looked up as "Item2" and never as
            // the numeric value 2.
            if (!string.IsNullOrEmpty(enumValueName) && enumValueName.All(char.IsDigit))
            {
                // zamiana wartości liczbowej na identyfikator z prefixem "Item"
                enumValueName = "Item" + enumValueName;
            }

            try
            {
                value = System.Enum.Parse(enumType, enumValueName);
                ex = null;
                return true;
            }
            catch (Exception ex2)
            {
                ex = ex2;
            }

            // This loop runs at most once, because it either returns or breaks. "A" that fails is
            // retried as "ItemA". Names that are all digits, or that already start with "Item"
            // (including prefixed digits), get no second attempt.
            while (!enumValueName.All(char.IsDigit) && !enumValueName.StartsWith("Item"))
            {
                try
                {
                    enumValueName = "Item" + enumValueName;
                    value = System.Enum.Parse(enumType, enumValueName);
                    return true;
                }
                catch (Exception ex2)
                {
                    ex = ex2;
                    break;
                }
            }

            value = null;
            return false;
        }

        /// <summary>
        /// Sprawdza parametry przekazane do ustawienia wartości pola/właściwości obiektu
        /// </summary>
        /// <param name="obj">Obiekt przechowujący ustawianą wartość</param>
        /// <param name="propertyName">Nazwa pola/właściwości</param>
        /// <param name="propertyValue">Wartość, którą przypisujemy</param>
        private static bool validateSetValueParams(object obj, string propertyName, object propertyValue, bool doNotThrowErrors, List<string> errorLog)
        {
            // Returns false only when doNotThrowErrors is true. Otherwise each failed check
            // throws.
            if (obj == null)
            {
                var errMessage = $"Próba przypisania własności {propertyName}={propertyValue.ToString()} na niezainicjowanym obiekcie";
                if (errorLog != null)
                {
                    errorLog.Add(errMessage);
                }

                if (!doNotThrowErrors)
                {
                    throw new ValueMismatchException(errMessage);
                }

                return false;
            }

            // The property lookup is public and case-sensitive, and it matches instance or static
            // properties.
            var prop = obj.GetType().GetProperty(propertyName);
            if (prop == null)
            {
                var errMessage = $"Właściwość/pole \"{propertyName}\" nie istnieje w typie {obj.GetType().Name}";
                if (errorLog != null)
                {
                    errorLog.Add(errMessage);
                }

                if (!doNotThrowErrors)
                {
                    throw new ValueMismatchException(errMessage);
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Assigns a bool to a bool property, or maps it onto an enum property as the comment below
        /// describes.
        /// </summary>
        public static void SetBoolValue(this object obj, string propertyName, bool boolValue, bool doNotThrowErrors = false, List<string> errorLog = null)
        {
            if (!validateSetValueParams(obj, propertyName, boolValue, doNotThrowErrors, errorLog))
            {
                return;
            }

            var prop = obj.GetType().GetProperty(propertyName);
            // A true value on an enum property selects the member parsed from "1", which becomes
            // "Item1"; false leaves the property and its Specified flag unset.
            if (prop.PropertyType.IsEnum)
            {
                // This call passes false and null, so an enum that has no "Item1" member throws
                // ValueMismatchException here whatever doNotThrowErrors says, and nothing is
                // written to errorLog.
                if (boolValue) SetEnumValue(obj, propertyName, "1", false, null);
                return;
            }

            try
            {
                // Assigning to a property whose type is neither bool nor enum fails here and ends
                // up in the catch block.
                prop.SetValue(obj, boolValue, null);
                setConnectedSpecifiedProperty(obj, propertyName);
            }
            catch (Exception ex)
            {
                string errMessage = $"Błąd przypisania wartości logicznej pola {obj.GetType().Name}.{propertyName}: {ex.Message}";
                if (errorLog != null)
                {
                    errorLog.Add(errMessage);
                }

                if (!doNotThrowErrors)
                {
                    throw new ValueMismatchException(errMessage, ex.InnerException);
                }
            }
        }

        /// <summary>
        /// Returns the result of GetHelpInfo applied to the current value of the named property. If
        /// reading the property fails, the result is an empty string once the error has been
        /// logged, or an exception unless doNotThrowErrors is set.
        /// </summary>
        public static string GetFieldValueHelpText(this object obj, string propertyName, bool doNotThrowErrors = false, List<string> errorLog = null)
        {
            string helpText = "";
            try
            {
                // A missing property or a null obj surfaces as a NullReferenceException inside
                // this try, so it is reported through the same path as any GetHelpInfo failure.
                helpText = Talberix.KSeF.Extensions.Extensions.GetHelpInfo(obj.GetType().GetProperty(propertyName).GetValue(obj, null));
            }
            catch (Exception ex)
            {
                string errMessage = $"Błąd przypisania wartości logicznej pola {obj.GetType().Name}.{propertyName}: {ex.Message}";
                if (errorLog != null)
                {
                    errorLog.Add(errMessage);
                }

                if (!doNotThrowErrors)
                {
                    throw new ValueMismatchException(errMessage, ex.InnerException);
                }
            }

            return helpText;
        }
    }

    #endregion
}
