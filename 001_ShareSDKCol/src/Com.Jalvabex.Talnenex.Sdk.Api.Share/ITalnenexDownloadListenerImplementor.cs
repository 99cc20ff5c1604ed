/*
 * Gives a C# EventHandler a Java peer that implements the download listener, so Java can call
 * onCancel on it. The constructor creates the Java object through its no-argument constructor and
 * then stores sender. OnCancel raises Handler with that sender and a new empty EventArgs, and does
 * nothing when Handler is null, which is the case __IsEmpty reports.
 */
using System;

namespace Com.Jalvabex.Talnenex.Sdk.Api.Share {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalvabex.talnenex.sdk.api.share']/interface[@name='ITalnenexDownloadListener']"
	[global::Android.Runtime.Register ("mono/com/jalvabex/talnenex/sdk/api/share/ITalnenexDownloadListenerImplementor")]
	internal sealed class ITalnenexDownloadListenerImplementor : global::Java.Lang.Object, global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexDownloadListener {
		object sender;

		public ITalnenexDownloadListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/jalvabex/talnenex/sdk/api/share/ITalnenexDownloadListenerImplementor", "()V"),
				global::Android.Runtime.JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler Handler;
		public void OnCancel ()
		{
			// Copying the delegate to a local first means the null check and the call see the same
			// value even if Handler is replaced in between.
			var __h = Handler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		internal static bool __IsEmpty (ITalnenexDownloadListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
