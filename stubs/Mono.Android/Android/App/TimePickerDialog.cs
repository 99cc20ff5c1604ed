// Stand-in for Android's android.app.TimePickerDialog: a dialog holding an hour and minute, shown as the
// fields timepicker_hour and timepicker_minute; its set button (timepicker_set) raises the callback with them.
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
			var hourEdit = new Android.Widget.EditText (context) { Id = Android.Content.Res.ResourceTable.Id ("Id", "timepicker_hour"), Text = hourOfDay.ToString ("D2") };
			var minuteEdit = new Android.Widget.EditText (context) { Id = Android.Content.Res.ResourceTable.Id ("Id", "timepicker_minute"), Text = minute.ToString ("D2") };
			var set = new Android.Widget.Button (context) { Id = Android.Content.Res.ResourceTable.Id ("Id", "timepicker_set"), Text = "设置" };
			set.Click += (sender, e) => {
				UpdateTime (int.Parse (hourEdit.Text), int.Parse (minuteEdit.Text));
				Set ();
			};
			var root = new Android.Widget.LinearLayout (context);
			root.AddView (hourEdit);
			root.AddView (minuteEdit);
			root.AddView (set);
			SetContentView (root);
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
