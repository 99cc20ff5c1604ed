// Stand-in for Android's android.net.ConnectivityManager: this phone is on its (loopback) network, by wifi, until the
// Device takes it off (`net off`); each change is broadcast as CONNECTIVITY_CHANGE, as on Android (the requests still reach the loopback).
using System;
using Android.Runtime;

namespace Android.Net
{
	[Register ("android/net/ConnectivityManager", DoNotGenerateAcw = true)]
	public partial class ConnectivityManager : Java.Lang.Object
	{
		public const string ConnectivityAction = "android.net.conn.CONNECTIVITY_CHANGE";
		static bool connected = true;

		public NetworkInfo ActiveNetworkInfo { get { return connected ? new NetworkInfo () : null; } }

		/// <summary>Takes the phone on or off its network and broadcasts the change to the app.</summary>
		public static void SetConnected (bool on)
		{
			connected = on;
			Android.App.Application.Context.SendBroadcast (new Android.Content.Intent (ConnectivityAction));
		}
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
