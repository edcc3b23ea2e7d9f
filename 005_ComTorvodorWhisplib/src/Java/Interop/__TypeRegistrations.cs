/*
 * Registers Java-to-managed type mappings with TypeManager; because both arrays are empty, no
 * package mappings are added.
 */
using System;
using System.Runtime.CompilerServices;

using Android.Runtime;

using Java.Interop;

using Com.Torvodor.Whisplib;

namespace Java.Interop {
	internal class __TypeRegistrations {
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
			                            new string[] { /* empty string array */ },
			                            new Converter<string, Type>[] { /* empty converter array */ });
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			var type = TypeManager.LookupTypeMapping(mappings, javaType);
			// Returns null when the mapping table has no entry for javaType; otherwise returns the
			// managed Type named by that entry.
			if (type == null) {
				return null;
			}
			return Type.GetType (type);
		}
	}
}
