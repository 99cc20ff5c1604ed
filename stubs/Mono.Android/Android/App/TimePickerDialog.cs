// Stand-in for Android's android.app.TimePickerDialog: a dialog holding an hour and minute; its set
// button raises the callback with them.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
	[Register ("android/app/TimePickerDialog", DoNotGenerateAcw = true)]
	public partial class TimePickerDialog : AlertDialog
	{
		readonly EventHandler<TimeSetEventArgs> callBack;

		public TimePickerDialog (Context context, EventHandler<TimeSetEventArgs> callBack, int hourOfDay, int minute, bool is24HourView) : base (context)
		{
			this.callBack = callBack;
			HourOfDay = hourOfDay;
			Minute = minute;
		}

		public int HourOfDay { get; private set; }
		public int Minute { get; private set; }

		public void UpdateTime (int hourOfDay, int minute) { HourOfDay = hourOfDay; Minute = minute; }

		/// <summary>The set button: hands the time to the callback and closes the dialog.</summary>
		public void Set ()
		{
			if (callBack != null)
				callBack (this, new TimeSetEventArgs (HourOfDay, Minute));
			Dismiss ();
		}

		public partial class TimeSetEventArgs : EventArgs
		{
			public TimeSetEventArgs (int hourOfDay, int minute) { HourOfDay = hourOfDay; Minute = minute; }
			public int HourOfDay { get; private set; }
			public int Minute { get; private set; }
		}
	}
}
