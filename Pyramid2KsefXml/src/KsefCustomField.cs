using Pyramid2KsefXml.Pyramid;

using Talberix.KSeF;
using Talberix.KSeF.Core;
using Talberix.KSeF.Invoice;
using Talberix.KSeF.Interfaces;

using System.Reflection;

namespace Pyramid2KsefXml;


/// <summary>
/// Represents a custom field value that can be dynamically applied to properties of a <see cref="Faktura"/> object
/// using a property path and value.
/// </summary>
/// <remarks>Use this class to set values on nested properties of a <see cref="Faktura"/> instance using a
/// string-based property path, such as "Part1.Details.Number". This is useful for scenarios where property names or
/// structures are determined at runtime or loaded from external sources. The class also supports invoking methods on
/// the target object by appending "()" to the property path. Type conversion is performed automatically when possible,
/// and optional properties indicated by a "Specified" flag are enabled as needed.</remarks>
public class KsefCustomField
{
    /// <summary>
    /// Gets or sets the dot-separated property path within the invoice.
    /// </summary>
    public string Path { get; set; }
    /// <summary>
    /// Gets or sets the value associated with the current instance.
    /// </summary>
    public string Value { get; set; }
    /// <summary>
    /// Gets or sets the type name of the field as a string.
    /// </summary>
    public string FieldType { get; set; }
    
    
    /// <summary>
    /// Initialize a new instance of the <see cref="KsefCustomField"/> class.
    /// </summary>
    public KsefCustomField()
    {
    }
    /// <summary>
    /// Initializes a new instance of the KsefCustomField class with the specified path and value.
    /// </summary>
    /// <param name="path">The path information to associate with the custom field. Cannot be null.</param>
    /// <param name="value">The value to store, which will be converted to its string representation.</param>
    public KsefCustomField(string path, object value)
    {
        Path = path;
        Value = value.ToString() ?? string.Empty;
        // Stores the runtime type name, such as "Int32" or "Decimal"; a null value throws in the
        // previous line.
        FieldType = value.GetType().Name ?? "String";
    }

    /// <summary>
    /// Applies a value to a property or method on the specified invoice object, enabling dynamic updates based on a
    /// property path.
    /// </summary>
    /// <remarks>Nested properties are traversed using dot notation in the Path property. If the final
    /// segment of the path ends with "()", the method is invoked with parameters parsed from the Value property.
    /// Properties ending with "Specified" are automatically set to true to support XML serialization logic. The method
    /// does not throw exceptions for invalid paths or conversion failures; instead, it returns false to indicate
    /// failure.</remarks>
    /// <param name="faktura">The invoice object to which the field value will be applied. The object must contain the property or method
    /// specified by the instance's Path property.</param>
    /// <returns>true if the value was successfully applied to the specified property or method on the invoice object;
    /// otherwise, false.</returns>
    public bool ApplyToFaktura(Faktura faktura)
    {
        try
        {
            // The first segment names the root and is skipped, so "Faktura.Podmiot1.NIP" starts
            // navigation at Podmiot1 and a one-segment path acts on the invoice itself.
            var segments = Path.Split('.');
            object current = faktura;

            // Nawigacja do przedostatniego elementu obiektu
            for (int i = 1; i < segments.Length - 1; i++)
            {
                var prop = segments[i];
                var targetType = current.GetType();
                var propInfo = targetType.GetProperty(prop);
                if (propInfo == null)
                    return false;

                // Turns on the matching XML-serializer flag once the intermediate value exists, so
                // the optional element gets written.
                var specifiedProp = current.GetType().GetProperty(prop + "Specified");
                var parent = current;
                current = propInfo.GetValue(current);
                // A null intermediate object fails the whole path; nothing is created on the way.
                if (current == null)
                    return false;

                // Ustaw flagę *Specified jeśli istnieje
                if (specifiedProp != null)
                    specifiedProp.SetValue(parent, true);
            }

            var lastSegment = segments.Last();
            if (lastSegment.EndsWith("()"))
            {
                var methodName = lastSegment.Substring(0, lastSegment.Length - 2);
                // GetMethod by name alone throws on overloads, which the outer catch turns into
                // false.
                var methodInfo = current.GetType().GetMethod(methodName);
                if (methodInfo == null)
                    return false;

                // Rozdziel wartości po przecinku i konwertuj do parametrów metody
                var argStrings = Value.Split(',').Select(v => v.Trim()).ToArray();
                var parameters = methodInfo.GetParameters();
                if (argStrings.Length > parameters.Length)
                    return false;

                // Parameters without a supplied value are passed as null, which fails for
                // value-type parameters.
                var invokeArgs = new object[parameters.Length];
                for (int i = 0; i < argStrings.Length; i++)
                {
                    try
                    {
                        // Convert.ChangeType uses the current culture, so decimal separators
                        // depend on the machine settings.
                        invokeArgs[i] = Convert.ChangeType(argStrings[i], parameters[i].ParameterType);
                    }
                    catch
                    {
                        return false;
                    }
                }

                methodInfo.Invoke(current, invokeArgs);
            }
            else
            {
                // Ustaw wartość na obiekcie
                var targetType = current.GetType();
                var uPropInfo = targetType.GetProperty(lastSegment);
                if (uPropInfo == null)
                    return false;

                // The property check only validates the name; conversion and assignment are left
                // to SetFieldValue.
                faktura.SetFieldValue(current, lastSegment, Value);
            }

            return true;
        }
        catch
        {
            // Every exception, including those thrown inside invoked methods or setters, ends as
            // false, and earlier Specified flags stay set.
            return false;
        }
    }
}
