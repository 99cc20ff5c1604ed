// Stand-in for Android's android.preference.PreferenceManager: the app's default preferences file.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.Preferences
{
	[Register ("android/preference/PreferenceManager", DoNotGenerateAcw = true)]
	public partial class PreferenceManager : Java.Lang.Object
	{
		public static ISharedPreferences GetDefaultSharedPreferences (Context context) { return context.GetSharedPreferences (context.PackageName + "_preferences", FileCreationMode.Private); }
	}
}
