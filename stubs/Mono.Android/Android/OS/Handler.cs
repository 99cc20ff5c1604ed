// Stand-in for Android's android.os.Handler: posts messages and runnables to the UI loop.
using System;
using Android.Runtime;
using Java.Lang;

namespace Android.OS
{
	[Register ("android/os/Handler", DoNotGenerateAcw = true)]
	public partial class Handler : Java.Lang.Object
	{
		readonly Action<Message> handler;
		readonly Looper looper;

		public Handler () : this (Looper.MainLooper) { }
		public Handler (Looper looper) { this.looper = looper ?? Looper.MainLooper; }
		public Handler (Action<Message> handler) : this () { this.handler = handler; }
		public Handler (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { looper = Looper.MainLooper; }

		public Looper Looper { get { return looper; } }

		public virtual void HandleMessage (Message msg) { if (handler != null) handler (msg); }
		public virtual void DispatchMessage (Message msg) { HandleMessage (msg); }

		internal bool Enqueue (Message msg, long delayMillis, bool background = false)
		{
			msg.Target = this;
			looper.Enqueue (msg, Looper.Now + System.Math.Max (0, delayMillis), background);
			return true;
		}

		Message Wrap (Action action) { var m = Message.FromAction (action); m.Target = this; m.Obj = new ActionToken (action); return m; }

		public bool Post (Action action) { return Enqueue (Wrap (action), 0); }
		public bool Post (IRunnable r) { return Enqueue (Wrap (r.Run), 0); }
		public bool PostDelayed (Action action, long delayMillis) { return Enqueue (Wrap (action), delayMillis); }
		public bool PostDelayed (IRunnable r, long delayMillis) { return Enqueue (Wrap (r.Run), delayMillis); }
		public void RemoveCallbacks (Action action) { looper.Remove (m => m.Target == this && m.Obj is ActionToken t && t.Action == action); }
		public void RemoveCallbacks (IRunnable r) { looper.Remove (m => m.Target == this && m.Obj is ActionToken t && t.Action.Target == r); }

		public Message ObtainMessage () { return Message.Obtain (this); }
		public Message ObtainMessage (int what) { return Message.Obtain (this, what); }
		public Message ObtainMessage (int what, Java.Lang.Object obj) { return Message.Obtain (this, what, obj); }
		public bool SendMessage (Message msg) { return Enqueue (msg, 0); }
		public bool SendMessageDelayed (Message msg, long delayMillis) { return Enqueue (msg, delayMillis); }
		public bool SendEmptyMessage (int what) { return Enqueue (Message.Obtain (this, what), 0); }
		public bool SendEmptyMessageDelayed (int what, long delayMillis) { return Enqueue (Message.Obtain (this, what), delayMillis); }

		sealed class ActionToken : Java.Lang.Object
		{
			public readonly Action Action;
			public ActionToken (Action action) { Action = action; }
		}
	}
}
