/*
 * Binds an existing Java activity class to managed code over JNI, so C# can create instances, call
 * its static entry points, invoke its page-event callbacks and override them in subclasses. Each
 * bound method looks up its Java method ID on first use and keeps it in a static field. It turns
 * managed strings into Java local references, makes the call, then deletes those references. Calls
 * coming from Java into overridden callbacks enter through the static n_ methods, which the
 * runtime finds via the handler getters named in each Register attribute. Those methods rebuild
 * managed objects from raw handles and dispatch to the virtual C# member. Every member shares one
 * lazily looked-up class handle.
 */
using System;
using System.Text;
using Java.Interop;
using Android.Runtime;

namespace Com.Jalvabex.Talnenex.Sdk.Component {
	/// <summary>
	/// Maps this type to the named Java class. DoNotGenerateAcw tells the build not to emit a Java
	/// wrapper for it, so the Java class itself must already be packaged with the app.
	/// </summary>
	[Register ("com/jalvabex/talnenex/sdk/component/TalnenexSdkBrowser", DoNotGenerateAcw = true)]
	public class TalnenexSdkBrowser : Android.App.Activity, IBrowserRequestCallBack {

		/// <summary>
		/// Register links this constant to the Java field of the given name. The string value is a
		/// C# compile-time constant that is copied into callers, so it is not read from Java at run
		/// time.
		/// </summary>
		[Register ("BROWSER_CLOSE_SCHEME")]
		public const string BrowserCloseScheme = "sinaweibo://browser/close";

		[Register ("BROWSER_WIDGET_SCHEME")]
		public const string BrowserWidgetScheme = "sinaweibo://browser/datatransfer";

		/// <summary>
		/// Cached JNI reference to the Java class. It stays zero until class_ref is first read.
		/// </summary>
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				// FindClass fills java_class_handle through the ref argument on the first call and
				// returns the cached value after that, so the class lookup happens once per
				// process.
				return JNIEnv.FindClass ("com/jalvabex/talnenex/sdk/component/TalnenexSdkBrowser", ref java_class_handle);
			}
		}

		/// <summary>
		/// Each virtual binding compares against this pair. When the runtime type is exactly this
		/// class, it makes an ordinary virtual Java call. For a managed subclass it makes a
		/// nonvirtual call to this Java class's own implementation. Without that, a subclass
		/// override calling base would dispatch back into its own Java override and recurse without
		/// end.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Used with GetType() in every virtual binding to detect managed subclasses.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (TalnenexSdkBrowser); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists. transfer
		/// decides whether the wrapper takes ownership of javaReference or leaves it with the
		/// caller.
		/// </summary>
		protected TalnenexSdkBrowser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;

		[Register (".ctor", "()V", "")]
		public TalnenexSdkBrowser () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, for example when Java
			// created it and the runtime is activating its managed peer, so no second Java
			// instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the instance is created from the subclass's own Java type,
			// looked up from the managed type. Java-side overrides then route back into the
			// subclass's C# code.
			if (GetType () != typeof (TalnenexSdkBrowser)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
				return;
			}

			// The constructor ID is resolved once and shared by all later constructions of this
			// exact type.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// Allocation and the constructor call are split into two steps so that Handle is set
			// before the Java constructor runs.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [0]);
		}

		/// <summary>
		/// Static method ID for closeBrowser. It stays zero until the first call.
		/// </summary>
		static IntPtr id_closeBrowser_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_;

		[Register ("closeBrowser", "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static void CloseBrowser (Android.App.Activity p0, string p1, string p2)
		{
			if (id_closeBrowser_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_closeBrowser_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "closeBrowser", "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;)V");
			// Both strings become Java local references. They are deleted right after the call,
			// because local references count toward a limited per-thread table.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// The activity argument is passed as its existing Java handle, so it needs no
			// conversion or cleanup.
			JNIEnv.CallStaticVoidMethod (class_ref, id_closeBrowser_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_, new JValue [] { new JValue (p0), new JValue (native_p1), new JValue (native_p2) });
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Keeps the marshaling delegate in a static field. The same instance is reused, and it
		/// stays reachable for as long as native code may call it.
		/// </summary>
		static Delegate cb_onPageFinishedCallBack_Landroid_webkit_WebView_Ljava_lang_String_;

		/// <summary>
		/// The runtime calls this getter, named in the Register attribute of
		/// OnPageFinishedCallBack, when it registers native methods for a Java type that overrides
		/// the callback.
		/// </summary>
		static Delegate GetOnPageFinishedCallBack_Landroid_webkit_WebView_Ljava_lang_String_Handler ()
		{
			if (cb_onPageFinishedCallBack_Landroid_webkit_WebView_Ljava_lang_String_ == null)
				cb_onPageFinishedCallBack_Landroid_webkit_WebView_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnPageFinishedCallBack_Landroid_webkit_WebView_Ljava_lang_String_);
			return cb_onPageFinishedCallBack_Landroid_webkit_WebView_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point from Java. native__this is the Java object, and GetObject with DoNotTransfer
		/// finds or creates its managed peer without taking over the caller's reference. The string
		/// is copied into a managed string in the same way.
		/// </summary>
		static void n_OnPageFinishedCallBack_Landroid_webkit_WebView_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			TalnenexSdkBrowser __this = Java.Lang.Object.GetObject<TalnenexSdkBrowser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Webkit.WebView p0 = Java.Lang.Object.GetObject<Android.Webkit.WebView> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// This is a C# virtual call, so a managed subclass override receives the event.
			__this.OnPageFinishedCallBack (p0, p1);
		}

		static IntPtr id_onPageFinishedCallBack_Landroid_webkit_WebView_Ljava_lang_String_;

		[Register ("onPageFinishedCallBack", "(Landroid/webkit/WebView;Ljava/lang/String;)V", "GetOnPageFinishedCallBack_Landroid_webkit_WebView_Ljava_lang_String_Handler")]
		public virtual void OnPageFinishedCallBack (Android.Webkit.WebView p0, string p1)
		{
			// The ID is looked up against this class, not the runtime type, and cached for all
			// instances.
			if (id_onPageFinishedCallBack_Landroid_webkit_WebView_Ljava_lang_String_ == IntPtr.Zero)
				id_onPageFinishedCallBack_Landroid_webkit_WebView_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onPageFinishedCallBack", "(Landroid/webkit/WebView;Ljava/lang/String;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue[] __args = new JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			// A true result means no managed subclass is involved. A normal virtual call then
			// suffices and uses the cached ID.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onPageFinishedCallBack_Landroid_webkit_WebView_Ljava_lang_String_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onPageFinishedCallBack", "(Landroid/webkit/WebView;Ljava/lang/String;)V"), __args);
			// Frees the Java string created for p1, once the call has returned.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cached delegate for the page-started callback, created on first registration.
		/// </summary>
		static Delegate cb_onPageStartedCallBack_Landroid_webkit_WebView_Ljava_lang_String_Landroid_graphics_Bitmap_;

		static Delegate GetOnPageStartedCallBack_Landroid_webkit_WebView_Ljava_lang_String_Landroid_graphics_Bitmap_Handler ()
		{
			if (cb_onPageStartedCallBack_Landroid_webkit_WebView_Ljava_lang_String_Landroid_graphics_Bitmap_ == null)
				cb_onPageStartedCallBack_Landroid_webkit_WebView_Ljava_lang_String_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_OnPageStartedCallBack_Landroid_webkit_WebView_Ljava_lang_String_Landroid_graphics_Bitmap_);
			return cb_onPageStartedCallBack_Landroid_webkit_WebView_Ljava_lang_String_Landroid_graphics_Bitmap_;
		}

		/// <summary>
		/// Same shape as the page-finished entry point, with a bitmap handle added and wrapped
		/// without taking ownership.
		/// </summary>
		static void n_OnPageStartedCallBack_Landroid_webkit_WebView_Ljava_lang_String_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			TalnenexSdkBrowser __this = Java.Lang.Object.GetObject<TalnenexSdkBrowser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Webkit.WebView p0 = Java.Lang.Object.GetObject<Android.Webkit.WebView> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// A null handle here gives a null Bitmap.
			Android.Graphics.Bitmap p2 = Java.Lang.Object.GetObject<Android.Graphics.Bitmap> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.OnPageStartedCallBack (p0, p1, p2);
		}

		static IntPtr id_onPageStartedCallBack_Landroid_webkit_WebView_Ljava_lang_String_Landroid_graphics_Bitmap_;

		[Register ("onPageStartedCallBack", "(Landroid/webkit/WebView;Ljava/lang/String;Landroid/graphics/Bitmap;)V", "GetOnPageStartedCallBack_Landroid_webkit_WebView_Ljava_lang_String_Landroid_graphics_Bitmap_Handler")]
		public virtual void OnPageStartedCallBack (Android.Webkit.WebView p0, string p1, Android.Graphics.Bitmap p2)
		{
			if (id_onPageStartedCallBack_Landroid_webkit_WebView_Ljava_lang_String_Landroid_graphics_Bitmap_ == IntPtr.Zero)
				id_onPageStartedCallBack_Landroid_webkit_WebView_Ljava_lang_String_Landroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "onPageStartedCallBack", "(Landroid/webkit/WebView;Ljava/lang/String;Landroid/graphics/Bitmap;)V");
			// Only the string needs a local reference. The WebView and Bitmap are passed as their
			// existing handles.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue[] __args = new JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onPageStartedCallBack_Landroid_webkit_WebView_Ljava_lang_String_Landroid_graphics_Bitmap_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onPageStartedCallBack", "(Landroid/webkit/WebView;Ljava/lang/String;Landroid/graphics/Bitmap;)V"), __args);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cached delegate for the error callback. Its signature carries the int argument directly
		/// instead of as a handle.
		/// </summary>
		static Delegate cb_onReceivedErrorCallBack_Landroid_webkit_WebView_ILjava_lang_String_Ljava_lang_String_;

		static Delegate GetOnReceivedErrorCallBack_Landroid_webkit_WebView_ILjava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_onReceivedErrorCallBack_Landroid_webkit_WebView_ILjava_lang_String_Ljava_lang_String_ == null)
				cb_onReceivedErrorCallBack_Landroid_webkit_WebView_ILjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr>) n_OnReceivedErrorCallBack_Landroid_webkit_WebView_ILjava_lang_String_Ljava_lang_String_);
			return cb_onReceivedErrorCallBack_Landroid_webkit_WebView_ILjava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// p1 arrives as a plain JNI int, so unlike the object arguments it needs no wrapping.
		/// </summary>
		static void n_OnReceivedErrorCallBack_Landroid_webkit_WebView_ILjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2, IntPtr native_p3)
		{
			TalnenexSdkBrowser __this = Java.Lang.Object.GetObject<TalnenexSdkBrowser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Webkit.WebView p0 = Java.Lang.Object.GetObject<Android.Webkit.WebView> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.OnReceivedErrorCallBack (p0, p1, p2, p3);
		}

		static IntPtr id_onReceivedErrorCallBack_Landroid_webkit_WebView_ILjava_lang_String_Ljava_lang_String_;

		[Register ("onReceivedErrorCallBack", "(Landroid/webkit/WebView;ILjava/lang/String;Ljava/lang/String;)V", "GetOnReceivedErrorCallBack_Landroid_webkit_WebView_ILjava_lang_String_Ljava_lang_String_Handler")]
		public virtual void OnReceivedErrorCallBack (Android.Webkit.WebView p0, int p1, string p2, string p3)
		{
			if (id_onReceivedErrorCallBack_Landroid_webkit_WebView_ILjava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_onReceivedErrorCallBack_Landroid_webkit_WebView_ILjava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onReceivedErrorCallBack", "(Landroid/webkit/WebView;ILjava/lang/String;Ljava/lang/String;)V");
			// Two Java strings are created and both are deleted after the call, in the same order.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			JValue[] __args = new JValue [4];
			__args [0] = new JValue (p0);
			// The int goes into the argument array by value, so no reference is created or freed
			// for it.
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onReceivedErrorCallBack_Landroid_webkit_WebView_ILjava_lang_String_Ljava_lang_String_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onReceivedErrorCallBack", "(Landroid/webkit/WebView;ILjava/lang/String;Ljava/lang/String;)V"), __args);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
		}

		/// <summary>
		/// Cached delegate for the SSL error callback. All three of its arguments are object
		/// handles.
		/// </summary>
		static Delegate cb_onReceivedSslErrorCallBack_Landroid_webkit_WebView_Landroid_webkit_SslErrorHandler_Landroid_net_http_SslError_;

		static Delegate GetOnReceivedSslErrorCallBack_Landroid_webkit_WebView_Landroid_webkit_SslErrorHandler_Landroid_net_http_SslError_Handler ()
		{
			if (cb_onReceivedSslErrorCallBack_Landroid_webkit_WebView_Landroid_webkit_SslErrorHandler_Landroid_net_http_SslError_ == null)
				cb_onReceivedSslErrorCallBack_Landroid_webkit_WebView_Landroid_webkit_SslErrorHandler_Landroid_net_http_SslError_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_OnReceivedSslErrorCallBack_Landroid_webkit_WebView_Landroid_webkit_SslErrorHandler_Landroid_net_http_SslError_);
			return cb_onReceivedSslErrorCallBack_Landroid_webkit_WebView_Landroid_webkit_SslErrorHandler_Landroid_net_http_SslError_;
		}

		/// <summary>
		/// Wraps the WebView, the SslErrorHandler and the SslError as managed peers before
		/// dispatching.
		/// </summary>
		static void n_OnReceivedSslErrorCallBack_Landroid_webkit_WebView_Landroid_webkit_SslErrorHandler_Landroid_net_http_SslError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			TalnenexSdkBrowser __this = Java.Lang.Object.GetObject<TalnenexSdkBrowser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Webkit.WebView p0 = Java.Lang.Object.GetObject<Android.Webkit.WebView> (native_p0, JniHandleOwnership.DoNotTransfer);
			Android.Webkit.SslErrorHandler p1 = Java.Lang.Object.GetObject<Android.Webkit.SslErrorHandler> (native_p1, JniHandleOwnership.DoNotTransfer);
			Android.Net.Http.SslError p2 = Java.Lang.Object.GetObject<Android.Net.Http.SslError> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.OnReceivedSslErrorCallBack (p0, p1, p2);
		}

		static IntPtr id_onReceivedSslErrorCallBack_Landroid_webkit_WebView_Landroid_webkit_SslErrorHandler_Landroid_net_http_SslError_;

		[Register ("onReceivedSslErrorCallBack", "(Landroid/webkit/WebView;Landroid/webkit/SslErrorHandler;Landroid/net/http/SslError;)V", "GetOnReceivedSslErrorCallBack_Landroid_webkit_WebView_Landroid_webkit_SslErrorHandler_Landroid_net_http_SslError_Handler")]
		public virtual void OnReceivedSslErrorCallBack (Android.Webkit.WebView p0, Android.Webkit.SslErrorHandler p1, Android.Net.Http.SslError p2)
		{
			if (id_onReceivedSslErrorCallBack_Landroid_webkit_WebView_Landroid_webkit_SslErrorHandler_Landroid_net_http_SslError_ == IntPtr.Zero)
				id_onReceivedSslErrorCallBack_Landroid_webkit_WebView_Landroid_webkit_SslErrorHandler_Landroid_net_http_SslError_ = JNIEnv.GetMethodID (class_ref, "onReceivedSslErrorCallBack", "(Landroid/webkit/WebView;Landroid/webkit/SslErrorHandler;Landroid/net/http/SslError;)V");
			// No strings are involved, so this binding creates and deletes no local references.
			JValue[] __args = new JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onReceivedSslErrorCallBack_Landroid_webkit_WebView_Landroid_webkit_SslErrorHandler_Landroid_net_http_SslError_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onReceivedSslErrorCallBack", "(Landroid/webkit/WebView;Landroid/webkit/SslErrorHandler;Landroid/net/http/SslError;)V"), __args);
		}

		/// <summary>
		/// Cached delegate for the parameterless refresh callback.
		/// </summary>
		static Delegate cb_refreshAllViews;

		static Delegate GetRefreshAllViewsHandler ()
		{
			if (cb_refreshAllViews == null)
				cb_refreshAllViews = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RefreshAllViews);
			return cb_refreshAllViews;
		}

		/// <summary>
		/// Only the receiver is wrapped. No arguments cross the boundary.
		/// </summary>
		static void n_RefreshAllViews (IntPtr jnienv, IntPtr native__this)
		{
			TalnenexSdkBrowser __this = Java.Lang.Object.GetObject<TalnenexSdkBrowser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RefreshAllViews ();
		}

		static IntPtr id_refreshAllViews;

		/// <summary>
		/// Protected, so only subclasses can call it or override it. Java still reaches overrides
		/// through GetRefreshAllViewsHandler.
		/// </summary>
		[Register ("refreshAllViews", "()V", "GetRefreshAllViewsHandler")]
		protected virtual void RefreshAllViews ()
		{
			// With no arguments, the call needs no argument array and no cleanup.
			if (id_refreshAllViews == IntPtr.Zero)
				id_refreshAllViews = JNIEnv.GetMethodID (class_ref, "refreshAllViews", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_refreshAllViews);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "refreshAllViews", "()V"));
		}

		/// <summary>
		/// Cached delegate for the URL-loading callback. Its Func type returns a bool to Java.
		/// </summary>
		static Delegate cb_shouldOverrideUrlLoadingCallBack_Landroid_webkit_WebView_Ljava_lang_String_;

		static Delegate GetShouldOverrideUrlLoadingCallBack_Landroid_webkit_WebView_Ljava_lang_String_Handler ()
		{
			if (cb_shouldOverrideUrlLoadingCallBack_Landroid_webkit_WebView_Ljava_lang_String_ == null)
				cb_shouldOverrideUrlLoadingCallBack_Landroid_webkit_WebView_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_ShouldOverrideUrlLoadingCallBack_Landroid_webkit_WebView_Ljava_lang_String_);
			return cb_shouldOverrideUrlLoadingCallBack_Landroid_webkit_WebView_Ljava_lang_String_;
		}

		/// <summary>
		/// Returns whatever the managed override decides, unchanged, as the Java boolean result.
		/// </summary>
		static bool n_ShouldOverrideUrlLoadingCallBack_Landroid_webkit_WebView_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			TalnenexSdkBrowser __this = Java.Lang.Object.GetObject<TalnenexSdkBrowser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Webkit.WebView p0 = Java.Lang.Object.GetObject<Android.Webkit.WebView> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ShouldOverrideUrlLoadingCallBack (p0, p1);
			return __ret;
		}

		static IntPtr id_shouldOverrideUrlLoadingCallBack_Landroid_webkit_WebView_Ljava_lang_String_;

		[Register ("shouldOverrideUrlLoadingCallBack", "(Landroid/webkit/WebView;Ljava/lang/String;)Z", "GetShouldOverrideUrlLoadingCallBack_Landroid_webkit_WebView_Ljava_lang_String_Handler")]
		public virtual bool ShouldOverrideUrlLoadingCallBack (Android.Webkit.WebView p0, string p1)
		{
			// The Java signature ends in Z, so the bound method returns a boolean.
			if (id_shouldOverrideUrlLoadingCallBack_Landroid_webkit_WebView_Ljava_lang_String_ == IntPtr.Zero)
				id_shouldOverrideUrlLoadingCallBack_Landroid_webkit_WebView_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "shouldOverrideUrlLoadingCallBack", "(Landroid/webkit/WebView;Ljava/lang/String;)Z");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue[] __args = new JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			// Declared before the branch so that both call paths assign it. The string reference
			// is then freed before returning.
			bool __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod (Handle, id_shouldOverrideUrlLoadingCallBack_Landroid_webkit_WebView_Ljava_lang_String_, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "shouldOverrideUrlLoadingCallBack", "(Landroid/webkit/WebView;Ljava/lang/String;)Z"), __args);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		/// <summary>
		/// Static method ID for startAuth, resolved lazily against the class handle.
		/// </summary>
		static IntPtr id_startAuth_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_auth_AuthInfo_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_;

		/// <summary>
		/// Static call, so no ThresholdClass check applies. The AuthInfo and listener arguments are
		/// passed as their Java handles, and only the string is converted and freed.
		/// </summary>
		[Register ("startAuth", "(Landroid/content/Context;Ljava/lang/String;Lcom/jalvabex/talnenex/sdk/auth/AuthInfo;Lcom/jalvabex/talnenex/sdk/auth/TalnenexAuthListener;)V", "")]
		public static void StartAuth (Android.Content.Context p0, string p1, Com.Jalvabex.Talnenex.Sdk.Auth.AuthInfo p2, Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListener p3)
		{
			if (id_startAuth_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_auth_AuthInfo_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_ == IntPtr.Zero)
				id_startAuth_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_auth_AuthInfo_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_ = JNIEnv.GetStaticMethodID (class_ref, "startAuth", "(Landroid/content/Context;Ljava/lang/String;Lcom/jalvabex/talnenex/sdk/auth/AuthInfo;Lcom/jalvabex/talnenex/sdk/auth/TalnenexAuthListener;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JNIEnv.CallStaticVoidMethod (class_ref, id_startAuth_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_auth_AuthInfo_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_, new JValue [] { new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3) });
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Static method ID for startShared. It is kept separate from the startAuth ID even though
		/// the signature is the same.
		/// </summary>
		static IntPtr id_startShared_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_auth_AuthInfo_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_;

		/// <summary>
		/// Has the same argument layout and marshaling as StartAuth and differs only in the Java
		/// method it calls.
		/// </summary>
		[Register ("startShared", "(Landroid/content/Context;Ljava/lang/String;Lcom/jalvabex/talnenex/sdk/auth/AuthInfo;Lcom/jalvabex/talnenex/sdk/auth/TalnenexAuthListener;)V", "")]
		public static void StartShared (Android.Content.Context p0, string p1, Com.Jalvabex.Talnenex.Sdk.Auth.AuthInfo p2, Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListener p3)
		{
			if (id_startShared_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_auth_AuthInfo_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_ == IntPtr.Zero)
				id_startShared_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_auth_AuthInfo_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_ = JNIEnv.GetStaticMethodID (class_ref, "startShared", "(Landroid/content/Context;Ljava/lang/String;Lcom/jalvabex/talnenex/sdk/auth/AuthInfo;Lcom/jalvabex/talnenex/sdk/auth/TalnenexAuthListener;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JNIEnv.CallStaticVoidMethod (class_ref, id_startShared_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_auth_AuthInfo_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_, new JValue [] { new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3) });
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Binds the nested Java class named in the string, again without generating a wrapper.
		/// Only the wrapping constructor is declared, so instances come from existing Java objects.
		/// </summary>
		[Register ("com/jalvabex/talnenex/sdk/component/TalnenexSdkBrowser$TalnenexChromeClient", DoNotGenerateAcw = true)]
		public class TalnenexChromeClient : Android.Webkit.WebChromeClient {

			protected TalnenexChromeClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
