/*
 * Forwards Java request-listener callbacks to .NET events: the constructor creates the Java peer
 * through JNI, and each callback invokes its handler field with the stored sender and wrapped
 * arguments.
 */
using System;
using Android.Runtime;

namespace Com.Jalvabex.Talnenex.Sdk.Net {
	[global::Android.Runtime.RegisterAttribute ("mono/com/jalvabex/talnenex/sdk/net/RequestListenerImplementor")]
	internal sealed class IRequestListenerImplementor : Java.Lang.Object, global::Com.Jalvabex.Talnenex.Sdk.Net.IRequestListener {
		object sender;
		
		public IRequestListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/jalvabex/talnenex/sdk/net/RequestListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// Completes the Java peer started in the base-constructor call, so it must follow that
			// call.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}
		
		public global::System.EventHandler<CompleteEventArgs> OnCompleteHandler;
		public void OnComplete (string p0)
		{
			// The local copy keeps a handler that is removed concurrently from being called as
			// null.
			var __h = OnCompleteHandler;
			if (__h != null)
				__h (sender, new CompleteEventArgs (p0));
		}
		
		public global::System.EventHandler<TalnenexExceptionEventArgs> OnTalnenexExceptionHandler;
		public void OnTalnenexException (global::Com.Jalvabex.Talnenex.Sdk.Exception.TalnenexException p0)
		{
			var __h = OnTalnenexExceptionHandler;
			if (__h != null)
				__h (sender, new TalnenexExceptionEventArgs (p0));
		}
		
		internal static bool __IsEmpty (IRequestListenerImplementor value)
		{
			// True only when neither handler is set.
			return value.OnCompleteHandler == null && value.OnTalnenexExceptionHandler == null;
		}
	}
}
