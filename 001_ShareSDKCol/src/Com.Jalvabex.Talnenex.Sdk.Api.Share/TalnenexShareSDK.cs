/*
 * Exposes the Java factory that creates the share API object. It has two static overloads of
 * CreateTalnenexAPI that differ only by a trailing boolean, which is passed to Java unchanged.
 * Each overload turns the C# string into a temporary Java string, makes the static JNI call, wraps
 * the result as the managed ITalnenexShareAPI interface, and then releases the temporary string.
 * Method IDs are looked up on first use and cached in static fields, one per signature.
 */
using System;
using Android.Runtime;
using Android.App;
using Java.Lang;
using Com.Jalvabex.Talnenex.Sdk.Api.Share;
using Java.IO;

namespace Com.Jalvabex.Talnenex.Sdk.Api.Share {
	[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/api/share/TalnenexShareSDK", DoNotGenerateAcw=true)]
	public class TalnenexShareSDK : global::Java.Lang.Object {
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/jalvabex/talnenex/sdk/api/share/TalnenexShareSDK", ref java_class_handle); 
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TalnenexShareSDK); }
		}

		protected TalnenexShareSDK (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public TalnenexShareSDK () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// On the subclass path, the Java object is built from the subclass's generated class
			// so its overrides are visible to Java.
			if (GetType () != typeof (TalnenexShareSDK)) {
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

		/// <summary>
		/// Method ID for the two-argument overload. It is kept apart from the three-argument one
		/// because JNI method IDs are resolved per full signature.
		/// </summary>
		static IntPtr id_createTalnenexAPI_Landroid_content_Context_Ljava_lang_String_;
		[global::Android.Runtime.Register ("createTalnenexAPI", "(Landroid/content/Context;Ljava/lang/String;)Lcom/jalvabex/talnenex/sdk/api/share/ITalnenexShareAPI;", "")]
		public unsafe static global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPI CreateTalnenexAPI (global::Android.Content.Context p0, string p1)
		{
			if (id_createTalnenexAPI_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
				id_createTalnenexAPI_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "createTalnenexAPI", "(Landroid/content/Context;Ljava/lang/String;)Lcom/jalvabex/talnenex/sdk/api/share/ITalnenexShareAPI;");
			// NewString creates a local reference that must stay valid for the duration of the
			// call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// The returned local reference is handed to the interface wrapper with
			// TransferLocalRef, so only the argument string is deleted here.
			global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPI __ret = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPI> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createTalnenexAPI_Landroid_content_Context_Ljava_lang_String_, new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
			// Deleting the temporary string right after the call keeps repeated calls from piling
			// up local references in the current JNI frame.
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		static IntPtr id_createTalnenexAPI_Landroid_content_Context_Ljava_lang_String_Z;
		[global::Android.Runtime.Register ("createTalnenexAPI", "(Landroid/content/Context;Ljava/lang/String;Z)Lcom/jalvabex/talnenex/sdk/api/share/ITalnenexShareAPI;", "")]
		public unsafe static global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPI CreateTalnenexAPI (global::Android.Content.Context p0, string p1, bool p2)
		{
			if (id_createTalnenexAPI_Landroid_content_Context_Ljava_lang_String_Z == IntPtr.Zero)
				id_createTalnenexAPI_Landroid_content_Context_Ljava_lang_String_Z = JNIEnv.GetStaticMethodID (class_ref, "createTalnenexAPI", "(Landroid/content/Context;Ljava/lang/String;Z)Lcom/jalvabex/talnenex/sdk/api/share/ITalnenexShareAPI;");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Same steps as the two-argument overload, with p2 passed as the Java boolean that
			// selects the (Z) signature.
			global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPI __ret = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPI> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createTalnenexAPI_Landroid_content_Context_Ljava_lang_String_Z, new JValue (p0), new JValue (native_p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

	}
}
