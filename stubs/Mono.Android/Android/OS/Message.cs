// Stand-in for Android's android.os.Message: what a Handler carries to the UI loop.
using System;
using Android.Runtime;

namespace Android.OS
{
	[Register ("android/os/Message", DoNotGenerateAcw = true)]
	public sealed partial class Message : Java.Lang.Object
	{
		public Message () { }

		public int What { get; set; }
		public int Arg1 { get; set; }
		public int Arg2 { get; set; }
		public Java.Lang.Object Obj { get; set; }
		public Bundle Data { get; set; }
		public Handler Target { get; set; }
		internal Action Callback;

		internal static Message FromAction (Action action) { return new Message { Callback = action }; }

		public static Message Obtain () { return new Message (); }
		public static Message Obtain (Handler h) { return new Message { Target = h }; }
		public static Message Obtain (Handler h, int what) { return new Message { Target = h, What = what }; }
		public static Message Obtain (Handler h, int what, Java.Lang.Object obj) { return new Message { Target = h, What = what, Obj = obj }; }
		public static Message Obtain (Handler h, int what, int arg1, int arg2) { return new Message { Target = h, What = what, Arg1 = arg1, Arg2 = arg2 }; }

		public void SendToTarget () { Target.SendMessage (this); }

		internal void Dispatch ()
		{
			if (Callback != null)
				Callback ();
			else if (Target != null)
				Target.DispatchMessage (this);
		}
	}
}
