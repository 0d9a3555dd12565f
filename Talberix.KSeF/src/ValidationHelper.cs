/*
 * Reflection helpers over the XML-serializable KSeF model objects. They decide whether a property
 * counts as set, using its "…Specified" companion flag when one exists and a non-null check
 * otherwise. They also walk an object graph calling each node's Validate method, format a property
 * value for messages, and run an object's non-public ValidateField over named fields. Errors go
 * into optional string lists.
 */
using System;
using System.Collections.Generic;
using Talberix.KSeF.Extensions;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;

namespace Talberix.KSeF
{
    /// <summary>
    /// Metody pomocnicze przy pracy z obiektami API
    /// </summary>
    public static class ValidationHelper
    {
        /// <summary>
        /// Returns false for a null object or an unknown property name. A companion "Specified"
        /// property overrides the value check, so Email set to null in
        /// FakturaPodmiot1DaneKontaktowe still counts as set, because its setter raises
        /// EmailSpecified.
        /// </summary>
        public static bool HasValueSet(this object obj, string propertyName, bool options=false, List<string> errorLogger=null)
        {
            if (obj == null) return false;
            var mainProperty = obj.GetType().GetProperty(propertyName);
            try
            {
                if (mainProperty != null)
                {
                    PropertyInfo specifiedPropert = obj.GetType().GetProperty($"{propertyName}Specified");
                    if (specifiedPropert!=null)
                    {
                        return (bool)specifiedPropert.GetValue(obj)==true;
                    }
                    return mainProperty.GetValue(obj) != null;
                }
            }
            catch (Exception e)
            {
                // Reflection failures, such as a Specified property that is not bool, are logged
                // and rethrown unless options is true, in which case the result is false.
                var msg = $"Błąd weryfikacji pola {obj.GetType().Name}.{propertyName}: {e.Message}";
                errorLogger?.Add(msg);
                if (options == false) throw;
                return false;
            }
            return false;
        }

        /// <summary>
        /// Returns true at the first public, non-XmlIgnore property that counts as set by the same
        /// rule as HasValueSet. Skipping XmlIgnore also skips the Specified flags themselves, and a
        /// type with no such property yields false.
        /// </summary>
        public static bool HasNotEmptyProperties(object obj, bool doNotThrowErrors = false, List<string> errorLog = null)
        {
            if (obj == null) return false;
            var rc = false;
            foreach (var prop in obj.GetType().GetProperties())
            {
                try
                {
                    if (prop.GetCustomAttributes(typeof(XmlIgnoreAttribute), true).Any()) continue;
                    PropertyInfo specifiedPropert = obj.GetType().GetProperty($"{prop.Name}Specified");
                    if (specifiedPropert != null) rc = (bool)specifiedPropert.GetValue(obj) == true;
                    else rc = prop.GetValue(obj) != null;

                }
                catch (Exception e)
                {
                    var msg = $"Błąd weryfikacji pola {obj.GetType().Name}.{prop.Name}: {e.Message}";
                    errorLog?.Add(msg);
                    if (doNotThrowErrors == false) throw;
                    return false;
                }
                if (rc == true) break;
            }
            return rc;
        }


        /// <summary>
        /// Walks the graph depth-first: it skips null and simple types, calls a public
        /// Validate(List&lt;string&gt;) when present, then recurses into List&lt;T&gt; items, array
        /// elements and other non-simple property values. Putting the recursive call before
        /// "&amp;&amp; resultValidate" keeps it running after a failure, so every error is
        /// collected. skipValidateOnMe affects only the root. Reading properties runs their
        /// getters, which in classes such as FakturaFAPodmiot1K create empty child objects unless
        /// ValidationOptions.SuspendLazyObjectInitialization is set.
        /// </summary>
        public static bool ValidateDown(this object obj, List<string> errorLogger = null, bool skipValidateOnMe = false)
        {
            bool resultValidate = true;
            if (obj == null || obj.GetType().IsSimpleType()) return true;
            if (!skipValidateOnMe)
            {
                var validateMethod = obj.GetType().GetMethod("Validate");
                if (validateMethod != null)
                    resultValidate = (bool)validateMethod.Invoke(obj, new object[] { errorLogger }) && resultValidate;
            }
            foreach (var p in obj.GetType().GetProperties())
            {
                if (!p.GetCustomAttributes(typeof(XmlIgnoreAttribute), false).Any())
                {
                    if (p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(List<>))
                    {
                        var genericType = p.PropertyType.GetGenericArguments()[0];
                        if (!genericType.IsSimpleType())
                        {
                            var oLi = p.GetValue(obj);
                            if (oLi != null)
                                foreach (var j in (System.Collections.IEnumerable)oLi)
                                    resultValidate = ValidateDown(j, errorLogger) && resultValidate;
                        }
                    }
                    else
                    {
                        if (p.PropertyType.IsArray)
                        {
                            var genericType = p.PropertyType.GetElementType();
                            if (!genericType.IsSimpleType())
                            {
                                var oLi = (Array)p.GetValue(obj);
                                if (oLi != null)
                                    foreach (var j in oLi)
                                        resultValidate = ValidateDown(j, errorLogger) && resultValidate;
                            }
                        }
                        else
                        {
                            var oLi = p.GetValue(obj);
                            if (oLi != null)
                            {
                                if (!p.PropertyType.IsSimpleType()
                                    && p.PropertyType != typeof(object))
                                    resultValidate = ValidateDown(oLi, errorLogger) && resultValidate;
                            }
                        }
                    }
                }
            }
            return resultValidate;
        }

        public static bool MatchXsdPattern(this string textValue, string pattern)
        {
            return true;
        }

        /// <summary>
        /// Formats a value for error messages: "#NULL" for a null object, "#NAME" for an unknown
        /// property, "[null]" for a null value, strings in double quotes, enums as their integer
        /// value, anything else via ToString, and any exception as its message in brackets.
        /// </summary>
        public static string ValueAsString(this object obj, string fieldName)
        {
            string rc = "";

            if (obj is null)
                return "#NULL";
            try
            {
                var prop = obj.GetType().GetProperty(fieldName);
                if (prop != null)
                {
                    object val = prop.GetValue(obj);
                    if (val == null)
                        rc = "[null]";
                    else
                        if (prop.PropertyType == typeof(string))
                            rc = $"\"{val.ToString()}\"";
                        else
                            if (prop.PropertyType.IsEnum)
                            rc = ((int)val).ToString();
                        else
                            rc= val.ToString();
                }
                else
                    rc = "#NAME";
            }
            catch(Exception e)
            {
                rc = $"[{e.Message}]";
            }
            return rc;

        }

        /// <summary>
        /// Returns true when the object is null or has no non-public instance ValidateField.
        /// Otherwise every listed field is checked and the results are ANDed, so one failure does
        /// not stop the rest.
        /// </summary>
        public static bool KSeFObjectValidate(this object jpkObject, List<string> fieldsToValidate, List<string> errorLog = null)
        {
            bool rc = true;
            string logLine=null;
            if (jpkObject == null) return true;
            var methodValidateField = jpkObject.GetType().GetMethod("ValidateField", BindingFlags.NonPublic | BindingFlags.Instance);
            if (methodValidateField != null)
            {
                foreach (var f in fieldsToValidate)
                {
                    object[] parmsLogor = {f, logLine, errorLog };
                    bool isValid = (bool)methodValidateField.Invoke(jpkObject, parmsLogor);
                    if (isValid == false && errorLog != null)
                    {
                        // If ValidateField declares its second parameter as ref or out, Invoke
                        // writes the message back into slot 1 of the argument array, which is read
                        // here.
                        logLine = (string)parmsLogor[1];
                        // Messages without a closing period get the current value appended, e.g.
                        // ". Obecna wartość: \"ABC\"" for a string property.
                        if (!logLine.EndsWith("."))
                            logLine += ". Obecna wartość: " + jpkObject.ValueAsString(f);
                        errorLog.Add(logLine);
                    }
                    rc &= isValid;
                }
            }
            return rc;
        }
    }
}
