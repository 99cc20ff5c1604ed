// Stand-in for Mono.Android's java.util.concurrent: a scheduled executor that runs its task on a timer thread.
using System;
using Android.Runtime;

namespace Java.Util.Concurrent
{
	[Register ("java/util/concurrent/TimeUnit", DoNotGenerateAcw = true)]
	public sealed partial class TimeUnit : Java.Lang.Object
	{
		readonly long millis;
		TimeUnit (long millis) { this.millis = millis; }

		public static TimeUnit Milliseconds { get; } = new TimeUnit (1);
		public static TimeUnit Seconds { get; } = new TimeUnit (1000);

		public long ToMillis (long duration) { return duration * millis; }
	}

	[Register ("java/util/concurrent/ScheduledFuture", "", "")]
	public partial interface IScheduledFuture : IJavaObject { }

	[Register ("java/util/concurrent/ScheduledExecutorService", "", "")]
	public partial interface IScheduledExecutorService : IJavaObject
	{
		IScheduledFuture ScheduleAtFixedRate (Java.Lang.IRunnable command, long initialDelay, long period, TimeUnit unit);
		void Shutdown ();
	}

	[Register ("java/util/concurrent/Executors", DoNotGenerateAcw = true)]
	public partial class Executors : Java.Lang.Object
	{
		public static IScheduledExecutorService NewSingleThreadScheduledExecutor () { return new TimerExecutor (); }

		/// <summary>The executor of one task: it is also that task's future.</summary>
		sealed class TimerExecutor : Java.Lang.Object, IScheduledExecutorService, IScheduledFuture
		{
			System.Threading.Timer timer;
			readonly object gate = new object ();

			public IScheduledFuture ScheduleAtFixedRate (Java.Lang.IRunnable command, long initialDelay, long period, TimeUnit unit)
			{
				// one thread: a run that is still going when the next is due delays it, as Java does
				timer = new System.Threading.Timer (_ => { lock (gate) command.Run (); }, null, unit.ToMillis (initialDelay), unit.ToMillis (period));
				return this;
			}

			public void Shutdown () { if (timer != null) timer.Dispose (); }
		}
	}
}
