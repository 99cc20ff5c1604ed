// Stand-in for Android's android.telephony.TelephonyManager: this phone has no SIM; its device id is all
// zeros, as on an emulator.
using System;
using Android.Runtime;

namespace Android.Telephony
{
	[Register ("android/telephony/TelephonyManager", DoNotGenerateAcw = true)]
	public partial class TelephonyManager : Java.Lang.Object
	{
		public string DeviceId { get { return "000000000000000"; } }
		public string Line1Number { get { return null; } }
	}
}
