/*
 * Declares the .NET view of a Java callback interface with one method that takes a Java object. It
 * also defines an invoker class that wraps any Java object implementing that interface. The
 * invoker checks the handle when it is constructed, holds a global reference to the object's
 * concrete class for method lookups, and releases that reference on Dispose. Calls from .NET go
 * out through OnResult. Calls from Java come in through the static handler and n_ method, which
 * map the references back to .NET objects.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.Talnenex.Sdk.Android.Network
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.network']/interface[@name='HttpCallback']"
	[global::Android.Runtime.Register ("com/tencent/talnenex/sdk/android/network/HttpCallback", "", "Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallbackInvoker")]
	public partial interface IHttpCallback : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.network']/interface[@name='HttpCallback']/method[@name='onResult' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[global::Android.Runtime.Register ("onResult", "(Ljava/lang/Object;)V", "GetOnResult_Ljava_lang_Object_Handler:Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallbackInvoker, garvoNo")]
		void OnResult (global::Java.Lang.Object p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.network']/interface[@name='HttpCallback']"
	[global::Android.Runtime.Register ("com/tencent/talnenex/sdk/android/network/HttpCallback", DoNotGenerateAcw=true)]
	internal class IHttpCallbackInvoker : global::Java.Lang.Object, IHttpCallback
	{

		/// <summary>
		/// The interface class is resolved once, when the type is initialized. Validate checks
		/// handles against it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/tencent/talnenex/sdk/android/network/HttpCallback");

		IntPtr class_ref;

		public static global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException naming the Java class if the object does not implement the
		/// interface. Otherwise it returns the handle unchanged so it can go straight to the base
		/// constructor.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.tencent.talnenex.sdk.android.network.HttpCallback"));
			return handle;
		}

		/// <summary>
		/// The global class reference is deleted before base disposal and then zeroed, so a
		/// repeated Dispose does not delete it twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IHttpCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. It is promoted to a global reference kept in class_ref, and the local one is
			// freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Method lookups use the object's concrete class rather than the interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IHttpCallbackInvoker); }
		}

		static Delegate cb_onResult_Ljava_lang_Object_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate Java uses for onResult once and caches it in
		/// cb_onResult_Ljava_lang_Object_.
		/// </summary>
		static Delegate GetOnResult_Ljava_lang_Object_Handler ()
		{
			if (cb_onResult_Ljava_lang_Object_ == null)
				cb_onResult_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnResult_Ljava_lang_Object_);
			return cb_onResult_Ljava_lang_Object_;
		}

		/// <summary>
		/// Neither the receiver nor the argument is owned here, because both references belong to
		/// the Java caller.
		/// </summary>
		static void n_OnResult_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnResult (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This cache is per instance because the ID is looked up on each object's own class.
		/// </summary>
		IntPtr id_onResult_Ljava_lang_Object_;
		public unsafe void OnResult (global::Java.Lang.Object p0)
		{
			if (id_onResult_Ljava_lang_Object_ == IntPtr.Zero)
				id_onResult_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "onResult", "(Ljava/lang/Object;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// There is only a virtual call here, with no nonvirtual branch as in the class
			// wrappers.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onResult_Ljava_lang_Object_, __args);
		}

	}

}
