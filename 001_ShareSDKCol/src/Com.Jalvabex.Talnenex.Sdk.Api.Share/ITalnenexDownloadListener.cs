/*
 * Lets C# code and Java code share a Java object that has a single void onCancel callback with no
 * arguments, presented as one C# interface. ITalnenexDownloadListenerInvoker wraps a Java handle
 * that implements the Java interface, and calls cross in both directions. A managed OnCancel call
 * is forwarded to Java through a method ID that is cached on the instance. A Java-side onCancel
 * call arrives at n_OnCancel through the delegate that GetOnCancelHandler supplies, and n_OnCancel
 * then calls the managed implementation. The constructor must run first, because it sets
 * class_ref, which both the method lookup and ThresholdClass read.
 */
using System;

namespace Com.Jalvabex.Talnenex.Sdk.Api.Share {

	[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/api/share/ITalnenexDownloadListener", "", "Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexDownloadListenerInvoker")]
	public partial interface ITalnenexDownloadListener : global::Android.Runtime.IJavaObject {

		[global::Android.Runtime.Register ("onCancel", "()V", "GetOnCancelHandler:Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexDownloadListenerInvoker, 001_ShareSDKCol")]
		void OnCancel ();
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalvabex.talnenex.sdk.api.share']/interface[@name='ITalnenexDownloadListener']"
	[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/api/share/ITalnenexDownloadListener", DoNotGenerateAcw=true)]
	internal class ITalnenexDownloadListenerInvoker : global::Java.Lang.Object, global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexDownloadListener {

		/// <summary>
		/// Resolved once, when the type is initialized, and shared by all instances; Validate
		/// checks each incoming handle against this class.
		/// </summary>
		static IntPtr java_class_ref = Android.Runtime.JNIEnv.FindClass ("com/jalvabex/talnenex/sdk/api/share/ITalnenexDownloadListener");
		IntPtr class_ref;

		public static new ITalnenexDownloadListener GetObject (IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexDownloadListener> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so a handle of the wrong Java type throws
		/// InvalidCastException naming both classes before any wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.jalvabex.talnenex.sdk.api.share.ITalnenexDownloadListener"));
			return handle;
		}

		/// <summary>
		/// class_ref is zeroed after the delete, so a second Dispose skips the delete instead of
		/// releasing the same global reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a short-lived local reference, so it is promoted to a global
		/// reference that stays valid until Dispose, and the local one is freed at once.
		/// </summary>
		public ITalnenexDownloadListenerInvoker (IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass (Handle);
			this.class_ref = Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override System.Type ThresholdType {
			get { return typeof (ITalnenexDownloadListenerInvoker); }
		}

		static Delegate cb_onCancel;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is built on the first request and kept in a static field, so later requests
		/// get the same delegate and it stays reachable while Java may call it.
		/// </summary>
		static Delegate GetOnCancelHandler ()
		{
			if (cb_onCancel == null)
				cb_onCancel = Android.Runtime.JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnCancel);
			return cb_onCancel;
		}

		static void n_OnCancel (IntPtr jnienv, IntPtr native__this)
		{
			Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexDownloadListener __this = global::Java.Lang.Object.GetObject<Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexDownloadListener> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnCancel ();
		}
#pragma warning restore 0169

		IntPtr id_onCancel;
		public unsafe void OnCancel ()
		{
			// The ID is looked up against this object's own class on the first call and reused on
			// later calls.
			if (id_onCancel == IntPtr.Zero)
				id_onCancel = Android.Runtime.JNIEnv.GetMethodID (class_ref, "onCancel", "()V");
			Android.Runtime.JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onCancel);
		}

	}
}
