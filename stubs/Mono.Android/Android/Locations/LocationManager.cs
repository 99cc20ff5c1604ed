// Stand-in for Android's android.location.LocationManager: the phone's location setting is on, so its
// providers (gps, network, passive) are enabled.
using System;
using Android.Runtime;

namespace Android.Locations
{
	[Register ("android/location/LocationManager", DoNotGenerateAcw = true)]
	public partial class LocationManager : Java.Lang.Object
	{
		public const string GpsProvider = "gps";

		internal LocationManager () { }

		public bool IsProviderEnabled (string provider) { return provider == GpsProvider || provider == "network" || provider == "passive"; }
	}
}
