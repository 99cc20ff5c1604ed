/*
 * Wraps a Java Activity that also implements IHttpCallback, so .NET can both receive and issue
 * onResult calls through JNI. The class reference, constructor ID and onResult ID are each
 * resolved on first use and cached in statics. Java calls into overriding .NET subclasses arrive
 * through n_OnResult_Ljava_lang_Object_, whose delegate the Register attribute names.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.Talnenex.Sdk.Android.Component {


	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.component']/class[@name='ConversationActivity']"
	[global::Android.Runtime.Register ("com/tencent/talnenex/sdk/android/component/ConversationActivity", DoNotGenerateAcw=true)]
	public class ConversationActivity : global::Android.App.Activity, global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback {
		/// <summary>
		/// Own class handle slot, hiding the base's, filled by FindClass on first use.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tencent/talnenex/sdk/android/component/ConversationActivity", ref java_class_handle);
			}
		}

		protected ConversationActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public ConversationActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An attached handle means the Java peer already exists, so construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			// Subclasses are created from their own Java type, not through this class's
			// constructor ID.
			if (GetType () != typeof (ConversationActivity)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static Delegate cb_onResult_Ljava_lang_Object_;
		static Delegate GetOnResult_Ljava_lang_Object_Handler ()
		{
			if (cb_onResult_Ljava_lang_Object_ == null)
				cb_onResult_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnResult_Ljava_lang_Object_);
			return cb_onResult_Ljava_lang_Object_;
		}

		/// <summary>
		/// Resolves both the activity and the result object as wrappers without taking ownership of
		/// their references, then calls the virtual OnResult.
		/// </summary>
		static void n_OnResult_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Component.ConversationActivity __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Component.ConversationActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnResult (p0);
		}

		static IntPtr id_ctor;
		static IntPtr id_onResult_Ljava_lang_Object_;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ConversationActivity); }
		}

		[Register ("onResult", "(Ljava/lang/Object;)V", "GetOnResult_Ljava_lang_Object_Handler")]
		public virtual void OnResult (global::Java.Lang.Object p0)
		{
			if (id_onResult_Ljava_lang_Object_ == IntPtr.Zero)
				id_onResult_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "onResult", "(Ljava/lang/Object;)V");
			// Same rule as Authorize: the exact type calls virtually, subclasses call the Java
			// base nonvirtually to avoid re-entering their override. p0's existing reference is
			// passed as is, so nothing needs freeing afterwards.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onResult_Ljava_lang_Object_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onResult", "(Ljava/lang/Object;)V"), new JValue (p0));
		}

	}
}
