/*
 * Exposes a Java class to C# through JNI. It resolves the Java class once and builds a Java
 * instance when a C# object is constructed. It also forwards a static factory call that returns an
 * Android Dialog. Class and method IDs are looked up on first use and kept in static fields, and
 * the returned Java object is wrapped as a managed peer that takes over the returned local
 * reference.
 */
using System;
using Android.Runtime;
using Android.App;
using Java.Lang;
using Com.Jalvabex.Talnenex.Sdk.Api.Share;
using Android.Content;
using Com.Jalvabex.Talnenex.Sdk.Api;
using Android.Content.PM;
using Com.Jalvabex.Talnenex.Sdk;

namespace Com.Jalvabex.Talnenex.Sdk.Api.Share {
	[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/api/share/TalnenexDownloader", DoNotGenerateAcw=true)]
	public class TalnenexDownloader : global::Java.Lang.Object {
		/// <summary>
		/// Cached JNI class reference, filled in by the first FindClass call through class_ref and
		/// reused after that.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/jalvabex/talnenex/sdk/api/share/TalnenexDownloader", ref java_class_handle); 
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TalnenexDownloader); }
		}

		protected TalnenexDownloader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public TalnenexDownloader () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already attached, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// For a C# subclass, the Java object is built from the subclass's own generated class
			// so Java calls reach its overrides; the base class's cached <init> ID would build the
			// wrong class.
			if (GetType () != typeof (TalnenexDownloader)) {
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

		static IntPtr id_createDownloadConfirmDialog_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_api_share_ITalnenexDownloadListener_;
		[global::Android.Runtime.Register ("createDownloadConfirmDialog", "(Landroid/content/Context;Lcom/jalvabex/talnenex/sdk/api/share/ITalnenexDownloadListener;)Landroid/app/Dialog;", "")]
		public unsafe static global::Android.App.Dialog CreateDownloadConfirmDialog (global::Android.Content.Context p0, global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexDownloadListener p1)
		{
			if (id_createDownloadConfirmDialog_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_api_share_ITalnenexDownloadListener_ == IntPtr.Zero)
				id_createDownloadConfirmDialog_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_api_share_ITalnenexDownloadListener_ = JNIEnv.GetStaticMethodID (class_ref, "createDownloadConfirmDialog", "(Landroid/content/Context;Lcom/jalvabex/talnenex/sdk/api/share/ITalnenexDownloadListener;)Landroid/app/Dialog;");
			// CallStaticObjectMethod returns a local reference, and TransferLocalRef hands it to
			// the Dialog wrapper, so nothing here frees it.
			global::Android.App.Dialog __ret = global::Java.Lang.Object.GetObject<global::Android.App.Dialog> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createDownloadConfirmDialog_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_api_share_ITalnenexDownloadListener_, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

	}
}
