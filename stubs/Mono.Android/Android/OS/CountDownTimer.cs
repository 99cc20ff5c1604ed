// Stand-in for Android's android.os.CountDownTimer: ticks on the UI loop until the time is up.
using System;
using Android.Runtime;

namespace Android.OS
{
	[Register ("android/os/CountDownTimer", DoNotGenerateAcw = true)]
	public abstract partial class CountDownTimer : Java.Lang.Object
	{
		readonly long millisInFuture, countDownInterval;
		readonly Handler handler = new Handler ();
		long stopAt;
		bool cancelled;

		public CountDownTimer (long millisInFuture, long countDownInterval)
		{
			this.millisInFuture = millisInFuture;
			this.countDownInterval = countDownInterval;
		}

		public abstract void OnTick (long millisUntilFinished);
		public abstract void OnFinish ();

		public CountDownTimer Start ()
		{
			cancelled = false;
			stopAt = Looper.Now + millisInFuture;
			Next (0);
			return this;
		}

		public void Cancel () { cancelled = true; }

		void Next (long delay)
		{
			// timer ticks are background work: the Device does not wait for them
			handler.Enqueue (Message.FromAction (() => {
				if (cancelled)
					return;
				long left = stopAt - Looper.Now;
				if (left <= 0) { OnFinish (); return; }
				OnTick (left);
				Next (Math.Min (countDownInterval, left));
			}), delay, true);
		}
	}
}
