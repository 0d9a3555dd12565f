/*
 * Maps CLR types to short JSON type names in both directions for Newtonsoft; unmapped types fall
 * back to full assembly and type names.
 */
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;

namespace Talberix.KSeF.Communication.JsonConverters
{
	public class TypeNameSerializationBinder : ISerializationBinder
	{
		private readonly Dictionary<Type, string> typeToName = new Dictionary<Type, string>();

		/// <summary>
		/// Lookup ignores case, so Map(typeof(X), "x") lets BindToType(null, "X") return X, and
		/// names differing only in case collide.
		/// </summary>
		private readonly Dictionary<string, Type> nameToType = new Dictionary<string, Type>(
			StringComparer.OrdinalIgnoreCase);

		public TypeNameSerializationBinder(Dictionary<Type, string> typeNames = null)
		{
			if (typeNames != null)
			{
				foreach (KeyValuePair<Type, string> pair in typeNames)
				{
					Map(pair.Key, pair.Value);
				}
			}
		}

		public void Map(Type type, string name)
		{
			// Add throws on a duplicate; a throw on the second Add leaves the type mapped in one
			// direction only.
			typeToName.Add(type, name);
			nameToType.Add(name, type);
		}

		public void BindToName(Type serializedType, out string assemblyName, out string typeName)
		{
			string name;
			if (typeToName.TryGetValue(serializedType, out name))
			{
				assemblyName = null;
				typeName = name;
			}
			else
			{
				assemblyName = serializedType.Assembly.FullName;
				typeName = serializedType.FullName;
			}
		}

		public Type BindToType(string assemblyName, string typeName)
		{
			Type type;
			if (assemblyName == null)
			{
				if (nameToType.TryGetValue(typeName, out type))
				{
					return type;
				}
			}
			// Reached when an assembly is given or the alias is unknown; throwOnError true makes
			// an unresolvable name throw.
			return Type.GetType(string.Format("{0}, {1}", typeName, assemblyName), true);
		}
	}
}
