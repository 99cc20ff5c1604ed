// Stand-in for Android's android.content.SharedPreferences.OnSharedPreferenceChangeListener.
using System;
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/SharedPreferences$OnSharedPreferenceChangeListener", "", "")]
	public partial interface ISharedPreferencesOnSharedPreferenceChangeListener : IJavaObject
	{
	}
}
