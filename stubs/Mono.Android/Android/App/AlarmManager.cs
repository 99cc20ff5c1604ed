// Stand-in for Android's android.app.AlarmManager: repeating alarms that send their pending intent
// on the UI loop (as timers: the phone's idle state does not wait for them).
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
	[Register ("android/app/AlarmManager", DoNotGenerateAcw = true)]
	public partial class AlarmManager : Java.Lang.Object
	{
		static readonly List<PendingIntent> alarms = new List<PendingIntent> ();
		static readonly Handler handler = new Handler ();

		/// <summary>Sends operation at triggerAtMillis (now if that is past), then every intervalMillis, until cancelled.</summary>
		public void SetRepeating ([GeneratedEnum] AlarmType type, long triggerAtMillis, long intervalMillis, PendingIntent operation)
		{
			Cancel (operation);
			alarms.Add (operation);
			long now = type == AlarmType.Rtc || type == AlarmType.RtcWakeup ? Java.Lang.JavaSystem.CurrentTimeMillis () : Looper.Now;
			Schedule (operation, Math.Max (0, triggerAtMillis - now), intervalMillis);
		}

		static void Schedule (PendingIntent operation, long delay, long interval)
		{
			var msg = Message.FromAction (() => {
				if (!alarms.Exists (a => ReferenceEquals (a, operation)))
					return; // cancelled, or set again (by an equal pending intent) on a timer of its own
				operation.Send ();
				Schedule (operation, interval, interval);
			});
			handler.Enqueue (msg, delay, true);
		}

		public void Cancel (PendingIntent operation) { alarms.Remove (operation); }
	}

	public enum AlarmType { RtcWakeup = 0, Rtc = 1, ElapsedRealtimeWakeup = 2, ElapsedRealtime = 3 }
}
