/*
 * Holds type-registration hooks for the Java interop runtime. Lookup maps a Java type name to a
 * managed Type through a string mapping table. RegisterPackages hands TypeManager empty arrays, so
 * it registers no packages.
 */
using System;
using System.Runtime.CompilerServices;

using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {

		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2057", Justification="Type.GetType() used in generator won't get trimmed.")]
		static Type? Lookup (string[] mappings, string javaType)
		{
			var t = TypeManager.LookupTypeMapping (mappings, javaType);
			// No mapping entry means null, before Type.GetType is tried.
			if (t is null)
				return null;
			return Type.GetType (t);
		}

		public static void RegisterPackages()
		{
			TypeManager.RegisterPackages(
				new string[]{},
				new global::System.Converter<string, Type>[]{

				}
			);
		}
	}

}
