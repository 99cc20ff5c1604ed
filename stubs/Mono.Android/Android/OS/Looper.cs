// Stand-in for Android's android.os.Looper and its message queue: the one UI loop of the app.
// Messages, runnables and async continuations from any thread are queued here; the thread that
// pumps the loop (the Device) is the UI thread while it pumps.
using System;
using System.Collections.Generic;
using System.Threading;
using Android.Runtime;

namespace Android.OS
{
	[Register ("android/os/Looper", DoNotGenerateAcw = true)]
	public sealed partial class Looper : Java.Lang.Object
	{
		sealed class Entry { public long When, Seq; public Message Msg; public bool Background; }

		static readonly Looper main = new Looper ();
		[ThreadStatic] static bool pumping;

		readonly List<Entry> queue = new List<Entry> ();
		long seq;
		int pendingOps;

		public static Looper MainLooper { get { return main; } }
		public static Looper MyLooper () { return pumping ? main : null; }

		internal static long Now { get { return System.Environment.TickCount64; } }

		/// <summary>Queues msg to run at the uptime when; background entries (timers) are not waited for by Idle.</summary>
		internal void Enqueue (Message msg, long when, bool background = false)
		{
			lock (queue) {
				queue.Add (new Entry { When = when, Seq = seq++, Msg = msg, Background = background });
				Monitor.PulseAll (queue);
			}
		}

		/// <summary>Lets ms pass at once for what waits on the loop (timers, alarms): each message falls due that much sooner.</summary>
		public void Advance (long ms)
		{
			lock (queue) {
				foreach (var e in queue)
					e.When -= ms;
				Monitor.PulseAll (queue);
			}
		}

		internal void Remove (Predicate<Message> match)
		{
			lock (queue)
				queue.RemoveAll (e => match (e.Msg));
		}

		internal void OperationStarted () { Interlocked.Increment (ref pendingOps); }
		/// <summary>A new start of the app: async work of the old one no longer counts.</summary>
		internal void ForgetOperations () { Volatile.Write (ref pendingOps, 0); }
		internal void OperationCompleted () { Interlocked.Decrement (ref pendingOps); lock (queue) Monitor.PulseAll (queue); }

		/// <summary>True when nothing is due now, no async operation of the UI is running and no
		/// foreground message is due within the given milliseconds.</summary>
		public bool IsIdle (long withinMs)
		{
			lock (queue) {
				if (Volatile.Read (ref pendingOps) > 0)
					return false;
				long now = Now;
				foreach (var e in queue)
					if (e.When <= now || (!e.Background && e.When <= now + withinMs))
						return false;
				return true;
			}
		}

		/// <summary>Runs, on the calling thread, every message that falls due before the deadline
		/// (uptime ms), waiting for them; returns when the deadline passes or stop says so.</summary>
		public void Pump (long deadline, Func<bool> stop)
		{
			var prevCtx = SynchronizationContext.Current;
			var prevPumping = pumping;
			pumping = true;
			SynchronizationContext.SetSynchronizationContext (new UiSynchronizationContext (this));
			try {
				while (true) {
					Entry next = null;
					lock (queue) {
						long now = Now;
						foreach (var e in queue)
							if (e.When <= now && (next == null || e.When < next.When || (e.When == next.When && e.Seq < next.Seq)))
								next = e;
						if (next != null)
							queue.Remove (next);
						else if (now >= deadline || stop ())
							return;
						else
							Monitor.Wait (queue, 20);
					}
					if (next != null)
						next.Msg.Dispatch ();
				}
			} finally {
				pumping = prevPumping;
				SynchronizationContext.SetSynchronizationContext (prevCtx);
			}
		}

		/// <summary>The UI loop as the SynchronizationContext of await: continuations come back to it,
		/// and running async void handlers count as work in progress.</summary>
		sealed class UiSynchronizationContext : SynchronizationContext
		{
			readonly Looper looper;
			public UiSynchronizationContext (Looper looper) { this.looper = looper; }
			public override void Post (SendOrPostCallback d, object state) { looper.Enqueue (Message.FromAction (() => d (state)), Now); }
			public override void Send (SendOrPostCallback d, object state)
			{
				if (pumping) { d (state); return; }
				using (var done = new ManualResetEventSlim ()) {
					looper.Enqueue (Message.FromAction (() => { try { d (state); } finally { done.Set (); } }), Now);
					done.Wait ();
				}
			}
			public override void OperationStarted () { looper.OperationStarted (); }
			public override void OperationCompleted () { looper.OperationCompleted (); }
			public override SynchronizationContext CreateCopy () { return this; }
		}
	}
}
