// Stand-in for Android's android.content.ActivityNotFoundException: no activity handles an intent.
using System;
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/ActivityNotFoundException", DoNotGenerateAcw = true)]
	public partial class ActivityNotFoundException : Java.Lang.RuntimeException
	{
	}
}
