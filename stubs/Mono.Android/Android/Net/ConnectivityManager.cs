// Stand-in for Android's android.net.ConnectivityManager: this phone is always on its (loopback) network, by wifi.
using System;
using Android.Runtime;

namespace Android.Net
{
	[Register ("android/net/ConnectivityManager", DoNotGenerateAcw = true)]
	public partial class ConnectivityManager : Java.Lang.Object
	{
		public NetworkInfo ActiveNetworkInfo { get { return new NetworkInfo (); } }
	}

	[Register ("android/net/NetworkInfo", DoNotGenerateAcw = true)]
	public partial class NetworkInfo : Java.Lang.Object
	{
		public bool IsAvailable { get { return true; } }
		public bool IsConnected { get { return true; } }
		public ConnectivityType Type { get { return ConnectivityType.Wifi; } }
	}

	public enum ConnectivityType { Mobile = 0, Wifi = 1 }
}
