// Stand-in for Android's android.preference.PreferenceManager.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.Preferences
{
	[Register ("android/preference/PreferenceManager", DoNotGenerateAcw = true)]
	public partial class PreferenceManager : Java.Lang.Object
	{
	}
}
