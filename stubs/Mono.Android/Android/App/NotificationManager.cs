// Stand-in for Android's android.app.NotificationManager: keeps the notifications shown, by id (the Device shows them).
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.App
{
	[Register ("android/app/NotificationManager", DoNotGenerateAcw = true)]
	public partial class NotificationManager : Java.Lang.Object
	{
		public static readonly Dictionary<int, Notification> Posted = new Dictionary<int, Notification> ();

		public void Notify (int id, Notification notification) { lock (Posted) Posted [id] = notification; }
		public void Cancel (int id) { lock (Posted) Posted.Remove (id); }
	}
}
