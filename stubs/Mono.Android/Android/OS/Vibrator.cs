// Stand-in for Android's android.os.Vibrator: the phone has no motor, so a vibration is written to stderr.
using System;
using Android.Runtime;

namespace Android.OS
{
	[Register ("android/os/Vibrator", DoNotGenerateAcw = true)]
	public abstract partial class Vibrator : Java.Lang.Object
	{
		internal static readonly Vibrator Instance = new SystemVibrator ();

		/// <summary>pattern: off and on times in ms, alternating; repeat: the index to repeat from, or -1 for once.</summary>
		public void Vibrate (long [] pattern, int repeat)
		{
			Console.Error.WriteLine ("[Vibrator] vibrate {0}{1}", string.Join (",", pattern), repeat < 0 ? "" : " repeating from " + repeat);
		}

		sealed class SystemVibrator : Vibrator { }
	}
}
