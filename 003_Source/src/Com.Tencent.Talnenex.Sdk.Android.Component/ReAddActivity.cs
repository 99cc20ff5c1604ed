/*
 * Binds a Java Activity class with three overridable methods: InitLayout returns a View,
 * ReAddTalnenex takes and returns nothing, and RequestForGallery returns a list of ImageInfo. Each
 * method works in both directions. The managed method calls the Java implementation over JNI. The
 * static n_ method, supplied by the handler getter named in its Register attribute, lets Java call
 * a managed override. A subclass override that calls base still reaches the Java code, because
 * that base call is made nonvirtually against this class.
 */
using System;
using System.Collections.Generic;
using Android;
using Android.Runtime;
using Android.Views;
using Java.Lang;

namespace Com.Tencent.Talnenex.Sdk.Android.Component {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.component']/class[@name='ReAddActivity']"
	[global::Android.Runtime.Register ("com/tencent/talnenex/sdk/android/component/ReAddActivity", DoNotGenerateAcw=true)]
	public class ReAddActivity : global::Android.App.Activity
	{
		internal static IntPtr java_class_handle;
		static IntPtr id_ctor;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tencent/talnenex/sdk/android/component/ReAddActivity", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ReAddActivity); }
		}

		protected ReAddActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.component']/class[@name='ReAddActivity']/constructor[@name='ReAddActivity' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public ReAddActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skipping creation when Handle is already set lets the runtime attach this peer to an
			// Activity instance that Android itself created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A subclass gets a Java object of its own matching Java type, so that Java calls
				// to the methods it overrides reach those overrides.
				if (GetType () != typeof (ReAddActivity)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V", new JValue[0]),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V", new JValue[0]);
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue[0]),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue[0]);
			} finally {
			}
		}

		static Delegate cb_initLayout;
		/// <summary>
		/// Created on the first request and reused afterwards; the Func type fixes the native
		/// signature as JNIEnv and this, returning a handle.
		/// </summary>
		static Delegate GetInitLayoutHandler ()
		{
			if (cb_initLayout == null)
				cb_initLayout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_InitLayout);
			return cb_initLayout;
		}

		static IntPtr n_InitLayout (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Component.ReAddActivity __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Component.ReAddActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the View produced by the override; that reference
			// is handed back to the Java caller as the return value, so it is not deleted here.
			return JNIEnv.ToLocalJniHandle (__this.InitLayout ());
		}

		static IntPtr id_initLayout;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.component']/class[@name='ReAddActivity']/method[@name='initLayout' and count(parameter)=0]"
		[Register ("initLayout", "()Landroid/view/View;", "GetInitLayoutHandler")]
		public virtual unsafe global::Android.Views.View InitLayout ()
		{
			if (id_initLayout == IntPtr.Zero)
				id_initLayout = JNIEnv.GetMethodID (class_ref, "initLayout", "()Landroid/view/View;");
			// The exact-type check chooses a virtual call for ReAddActivity itself and a
			// nonvirtual call for subclasses, which stops a base call from an override dispatching
			// back to that override. In both cases the returned local reference goes to the View
			// wrapper.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod  (Handle, id_initLayout), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initLayout", "()Landroid/view/View;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_reAddTalnenex;
		static Delegate GetReAddTalnenexHandler ()
		{
			if (cb_reAddTalnenex == null)
				cb_reAddTalnenex = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ReAddTalnenex);
			return cb_reAddTalnenex;
		}

		static void n_ReAddTalnenex (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Component.ReAddActivity __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Component.ReAddActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ReAddTalnenex ();
		}

		static IntPtr id_reAddTalnenex;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.component']/class[@name='ReAddActivity']/method[@name='reAddTalnenex' and count(parameter)=0]"
		[Register ("reAddTalnenex", "()V", "GetReAddTalnenexHandler")]
		protected virtual unsafe void ReAddTalnenex ()
		{
			if (id_reAddTalnenex == IntPtr.Zero)
				id_reAddTalnenex = JNIEnv.GetMethodID (class_ref, "reAddTalnenex", "()V");
			// The same dispatch rule as InitLayout applies; the nonvirtual path looks up the
			// method ID on each call and does not use id_reAddTalnenex.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_reAddTalnenex);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "reAddTalnenex", "()V"));
		}
		static Delegate cb_requestForGallery;
		static Delegate GetRequestForGalleryHandler ()
		{
			if (cb_requestForGallery == null)
				cb_requestForGallery = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_RequestForGallery);
			return cb_requestForGallery;
		}

		static IntPtr n_RequestForGallery (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Component.ReAddActivity __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Component.ReAddActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaList.ToLocalJniHandle turns the managed list from the override into a local
			// reference to a Java list, which becomes the result of the Java call.
			return global::Android.Runtime.JavaList<global::Com.Tencent.Talnenex.Sdk.Android.Model.ImageInfo>.ToLocalJniHandle (__this.RequestForGallery ());
		}

		static IntPtr id_requestForGallery;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.component']/class[@name='ReAddActivity']/method[@name='requestForGallery' and count(parameter)=0]"
		[Register ("requestForGallery", "()Ljava/util/ArrayList;", "GetRequestForGalleryHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Tencent.Talnenex.Sdk.Android.Model.ImageInfo> RequestForGallery ()
		{
			if (id_requestForGallery == IntPtr.Zero)
				id_requestForGallery = JNIEnv.GetMethodID (class_ref, "requestForGallery", "()Ljava/util/ArrayList;");
			// FromJniHandle wraps the returned Java ArrayList as a managed IList of ImageInfo and
			// takes over the local reference from the call.
			if (GetType () == ThresholdType)
				return global::Android.Runtime.JavaList<global::Com.Tencent.Talnenex.Sdk.Android.Model.ImageInfo>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_requestForGallery), JniHandleOwnership.TransferLocalRef);
			else
				return global::Android.Runtime.JavaList<global::Com.Tencent.Talnenex.Sdk.Android.Model.ImageInfo>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "requestForGallery", "()Ljava/util/ArrayList;")), JniHandleOwnership.TransferLocalRef);
		}
	}
}
