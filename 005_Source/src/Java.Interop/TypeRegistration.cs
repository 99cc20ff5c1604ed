/*
 * Registers the com/baidu/location Java package with the type manager so that Java class names in
 * it resolve to managed types on demand.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {
		static string[] package_com_baidu_location_mappings;
	
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
				new string[]{
					"com/baidu/location",
				},
				new Converter<string, Type> []{
					lookup_com_baidu_location_package,
				}
			);
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			string t = TypeManager.LookupTypeMapping (mappings, javaType);

			// With no mapping, null is returned without calling Type.GetType.
			if (t == null)
				return null;
			return Type.GetType (t);
		}

		static Type lookup_com_baidu_location_package (string klass)
		{
			// The table is built lazily on the first lookup, and only the nested
			// BDGeofence$Builder class is listed.
			if (package_com_baidu_location_mappings == null) 
				package_com_baidu_location_mappings = new string [] {
					"com/baidu/location/BDGeofence$Builder:Com.Baidu.Location.BDGeofenceBuilder",
				};
			return Lookup (package_com_baidu_location_mappings, klass);
		}
	}
}
