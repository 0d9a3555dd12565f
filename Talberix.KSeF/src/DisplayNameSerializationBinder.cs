/*
 * Lets Json.NET resolve type names by a DisplayName attribute before falling back to its default
 * lookup. On construction it scans its own assembly once and builds name-to-type maps, which
 * BindToType then reads.
 */
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

public class DisplayNameAttribute : Attribute
{
    public string DisplayName { get; set; }
}

public class DisplayNameSerializationBinder : DefaultSerializationBinder
{
    private readonly Dictionary<string, Type> _nameToType;
    private readonly Dictionary<Type, string> _typeToName;

    public DisplayNameSerializationBinder()
    {
        // Only types that declare DisplayNameAttribute directly are picked up, because
        // GetCustomAttributes(false) ignores inherited attributes. The assembly scanned is the one
        // holding the runtime type of this binder.
        var assTypes = GetType().Assembly.GetTypes()
            .Where(x => x.GetCustomAttributes(false).Any(y => y is DisplayNameAttribute));

        // Two types with the same DisplayName make ToDictionary throw ArgumentException, so the
        // binder cannot be built at all.
        _nameToType = assTypes.ToDictionary(t => t.GetCustomAttributes(false).OfType<DisplayNameAttribute>().First().DisplayName, t => t);
        _typeToName = _nameToType.ToDictionary(t => t.Value, t => t.Key);
    }

    public override Type BindToType(string assemblyName, string typeName)
    {
        // A registered display name wins whatever assemblyName says. Any other name goes to the
        // default binder.
        if (_nameToType.ContainsKey(typeName))
        {
            return _nameToType[typeName];
        }

        return base.BindToType(assemblyName, typeName);
    }
}
