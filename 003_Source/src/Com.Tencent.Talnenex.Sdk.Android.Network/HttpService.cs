/*
 * Wraps a Java singleton service through JNI. Instance calls the static Java getInstance and maps
 * the returned reference to a .NET wrapper. SetAsynchronousTaskNum and CancelAllReq forward calls
 * to the Java object, and each caches its JNI method ID in a static field on first use. Each
 * method also has a handler and n_ pair that lets Java reach .NET overrides. The handler builds
 * and caches a delegate, and the n_ method finds the .NET object for the Java reference and calls
 * the virtual method.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.Talnenex.Sdk.Android.Network
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.network']/class[@name='HttpService']"
	[global::Android.Runtime.Register ("com/tencent/talnenex/sdk/android/network/HttpService", DoNotGenerateAcw=true)]
	public partial class HttpService : global::Java.Lang.Object
	{
		static IntPtr id_getInstance;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.network']/class[@name='HttpService']/method[@name='getInstance' and count(parameter)=0]"
		public static global::Com.Tencent.Talnenex.Sdk.Android.Network.HttpService Instance {
			[global::Android.Runtime.Register ("getInstance", "()Lcom/tencent/talnenex/sdk/android/network/HttpService;", "GetGetInstanceHandler")]
			get {
				// The method ID is cached on first use. TransferLocalRef hands the local reference
				// returned by the call over to the wrapper.
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/tencent/talnenex/sdk/android/network/HttpService;");
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Network.HttpService> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (HttpService); }
		}

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tencent/talnenex/sdk/android/network/HttpService", ref java_class_handle);
			}
		}

		protected HttpService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate cb_SetAsynchronousTaskNum_I;
		#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate Java uses to reach an override of SetAsynchronousTaskNum. It is
		/// created only once and then kept in cb_SetAsynchronousTaskNum_I.
		/// </summary>
		static Delegate GetSetAsynchronousTaskNum_IHandler ()
		{
			if (cb_SetAsynchronousTaskNum_I == null)
				cb_SetAsynchronousTaskNum_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAsynchronousTaskNum_I);
			return cb_SetAsynchronousTaskNum_I;
		}

		/// <summary>
		/// Looks up the .NET wrapper for the Java receiver without taking ownership of its
		/// reference (DoNotTransfer). It then calls the virtual method, so a .NET override is the
		/// code that runs.
		/// </summary>
		static void n_SetAsynchronousTaskNum_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Network.HttpService __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Network.HttpService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAsynchronousTaskNum (p0);
		}
		#pragma warning restore 0169

		static IntPtr id_SetAsynchronousTaskNum_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.network']/class[@name='HttpService']/method[@name='SetAsynchronousTaskNum' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("SetAsynchronousTaskNum", "(I)V", "GetSetAsynchronousTaskNum_IHandler")]
		public virtual unsafe void SetAsynchronousTaskNum (int p0)
		{
			if (id_SetAsynchronousTaskNum_I == IntPtr.Zero)
				id_SetAsynchronousTaskNum_I = JNIEnv.GetMethodID (class_ref, "SetAsynchronousTaskNum", "(I)V");
			// The int argument goes into a one-slot JValue array on the stack, which is the form
			// the JNI call expects.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// When the runtime type is exactly HttpService, a normal virtual call is made. For a
			// .NET subclass, a nonvirtual call runs the Java base method, so the call does not
			// come back into the .NET override through the callback and loop.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_SetAsynchronousTaskNum_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "SetAsynchronousTaskNum", "(I)V"), __args);
		}

		static Delegate cb_cancelAllReq;
		#pragma warning disable 0169
		/// <summary>
		/// Same caching pattern as the SetAsynchronousTaskNum handler, kept in cb_cancelAllReq.
		/// </summary>
		static Delegate GetCancelAllReqHandler ()
		{
			if (cb_cancelAllReq == null)
				cb_cancelAllReq = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CancelAllReq);
			return cb_cancelAllReq;
		}

		/// <summary>
		/// Java-to-.NET entry point for cancelAllReq. It resolves the receiver without taking
		/// ownership and dispatches virtually.
		/// </summary>
		static void n_CancelAllReq (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Network.HttpService __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Network.HttpService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CancelAllReq ();
		}
		#pragma warning restore 0169

		static IntPtr id_cancelAllReq;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.network']/class[@name='HttpService']/method[@name='cancelAllReq' and count(parameter)=0]"
		[global::Android.Runtime.Register ("cancelAllReq", "()V", "GetCancelAllReqHandler")]
		public virtual unsafe void CancelAllReq ()
		{
			if (id_cancelAllReq == IntPtr.Zero)
				id_cancelAllReq = JNIEnv.GetMethodID (class_ref, "cancelAllReq", "()V");
			// Uses the same virtual or nonvirtual split as SetAsynchronousTaskNum, here with no
			// arguments.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_cancelAllReq);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "cancelAllReq", "()V"));
		}

	}
}
