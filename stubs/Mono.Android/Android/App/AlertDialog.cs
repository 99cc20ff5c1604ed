// Stand-in for Android's android.app.AlertDialog: the base of the platform's ready-made dialogs.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
	[Register ("android/app/AlertDialog", DoNotGenerateAcw = true)]
	public partial class AlertDialog : Dialog
	{
		protected AlertDialog (Context context) : base (context) { }
	}
}
