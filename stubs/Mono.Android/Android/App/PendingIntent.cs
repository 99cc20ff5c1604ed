// Stand-in for Android's android.app.PendingIntent: an intent kept to be started later (by an alarm).
using System;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
	[Register ("android/app/PendingIntent", DoNotGenerateAcw = true)]
	public sealed partial class PendingIntent : Java.Lang.Object
	{
		readonly Context context;
		readonly int requestCode;
		readonly Intent intent;

		PendingIntent (Context context, int requestCode, Intent intent) { this.context = context; this.requestCode = requestCode; this.intent = intent; }

		public static PendingIntent GetService (Context context, int requestCode, Intent intent, [GeneratedEnum] PendingIntentFlags flags)
		{
			return new PendingIntent (context, requestCode, intent);
		}

		/// <summary>Starts the service the intent names.</summary>
		public void Send () { context.StartService (intent); }

		/// <summary>Two pending intents are the same when their request codes, components and actions are (Android's filterEquals).</summary>
		public override bool Equals (object obj)
		{
			var o = obj as PendingIntent;
			return o != null && o.requestCode == requestCode && o.intent.Component == intent.Component && o.intent.Action == intent.Action;
		}

		public override int GetHashCode () { return requestCode ^ (intent.Action ?? "").GetHashCode (); }
	}

	[Flags]
	public enum PendingIntentFlags { OneShot = 1073741824, NoCreate = 536870912, CancelCurrent = 268435456, UpdateCurrent = 134217728 }
}
