// Stand-in for Android's android.telephony.TelephonyManager (this phone has no SIM).
using System;
using Android.Runtime;

namespace Android.Telephony
{
	[Register ("android/telephony/TelephonyManager", DoNotGenerateAcw = true)]
	public partial class TelephonyManager : Java.Lang.Object
	{
	}
}
