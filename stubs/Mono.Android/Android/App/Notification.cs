// Stand-in for Android's android.app.Notification: what a notification says.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
	[Register ("android/app/Notification", DoNotGenerateAcw = true)]
	public partial class Notification : Java.Lang.Object
	{
		public Notification () { }
		public Notification (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public string Title { get; private set; }
		public string Text { get; private set; }
		public NotificationDefaults Defaults { get; private set; }

		public partial class Builder : Java.Lang.Object
		{
			readonly Notification n = new Notification ();
			public Builder (Context context) { }
			public Builder SetContentTitle (string title) { n.Title = title; return this; }
			public Builder SetContentText (string text) { n.Text = text; return this; }
			public Builder SetAutoCancel (bool autoCancel) { return this; }
			public Builder SetDefaults (NotificationDefaults defaults) { n.Defaults = defaults; return this; }
			public Notification Build () { return n; }
		}
	}

	[Flags]
	public enum NotificationDefaults { Sound = 1, Vibrate = 2, Lights = 4, All = -1 }
}
