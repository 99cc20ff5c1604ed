/*
 * Exposes a Java class and its nested NotificationInfo class to C# through JNI. Each member looks
 * up a JNI field or method ID on first use and caches it in a static field shared by all
 * instances. It then turns managed strings into Java local references, makes the Java call, and
 * deletes those references afterwards. Virtual members are paired with a static n_ callback and a
 * cached delegate, so Java can reach C# overrides. Calls from C# into Java use virtual dispatch
 * for the exact wrapper type and non-virtual dispatch for managed subclasses. The static
 * WbApkFileDir property, the GetInstance factory and ActivateTalnenexInstall all work on one class
 * reference, resolved once through class_ref.
 */
using System;
using System.Text;

using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

namespace Com.Jalvabex.Talnenex.Sdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalvabex.talnenex.sdk']/class[@name='WbAppInstallActivator']"
	[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/WbAppInstallActivator", DoNotGenerateAcw=true)]
	public class WbAppInstallActivator : global::Java.Lang.Object {
		/// <summary>
		/// Wraps a Java static string field. Only the field ID is cached, so every get or set
		/// crosses JNI and sees the current Java value.
		/// </summary>
		[global::Android.Runtime.Register ("WB_APK_FILE_DIR")]
		public static string WbApkFileDir {
			get {
				// A zero ID means the lookup has not happened yet. The getter and setter share
				// this ID, so whichever runs first fills it for both.
				if (WB_APK_FILE_DIR_jfieldId == IntPtr.Zero)
					WB_APK_FILE_DIR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WB_APK_FILE_DIR", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, WB_APK_FILE_DIR_jfieldId);
				// TransferLocalRef gives GetString ownership of the local reference returned by
				// GetStaticObjectField, so it is released after the text is copied into a managed
				// string.
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (WB_APK_FILE_DIR_jfieldId == IntPtr.Zero)
					WB_APK_FILE_DIR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WB_APK_FILE_DIR", "Ljava/lang/String;");
				// NewString makes a local reference that only this call uses. It is deleted once
				// the field is set, because otherwise it would stay in the thread's local
				// reference table until the enclosing native frame returns.
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetStaticField (class_ref, WB_APK_FILE_DIR_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
		/// <summary>
		/// Cached JNI field ID for WB_APK_FILE_DIR, shared by the getter and the setter.
		/// </summary>
		static IntPtr WB_APK_FILE_DIR_jfieldId;
	
		/// <summary>
		/// FindClass fills this handle through the ref parameter on its first call and returns it
		/// on later calls, so the Java class is looked up once.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/jalvabex/talnenex/sdk/WbAppInstallActivator", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell each member which declared class to target when
		/// the runtime type is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return WbAppInstallActivator.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (WbAppInstallActivator); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer states whether this wrapper takes ownership of
		/// javaReference.
		/// </summary>
		protected WbAppInstallActivator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached callback delegate and cached method ID for activateTalnenexInstall.
		/// </summary>
		static Delegate cb_activateTalnenexInstall;
		static IntPtr id_activateTalnenexInstall;

		/// <summary>
		/// The runtime asks for this handler by the name given in the Register attribute on
		/// ActivateTalnenexInstall. The delegate is kept in a static field so it is created once
		/// and stays reachable while Java holds it.
		/// </summary>
		static Delegate GetActivateTalnenexInstallHandler ()
		{
			if (cb_activateTalnenexInstall == null)
				cb_activateTalnenexInstall = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ActivateTalnenexInstall);
			return cb_activateTalnenexInstall;
		}

		/// <summary>
		/// Java calls into C# here. It finds the managed peer of native__this without taking
		/// ownership, because the reference belongs to the calling JNI frame. It then calls the
		/// virtual method, so a managed override runs.
		/// </summary>
		static void n_ActivateTalnenexInstall (IntPtr jnienv, IntPtr native__this)
		{
			WbAppInstallActivator __this = global::Java.Lang.Object.GetObject<WbAppInstallActivator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ActivateTalnenexInstall ();
		}

		[global::Android.Runtime.Register ("activateTalnenexInstall", "()V", "GetActivateTalnenexInstallHandler")]
		public virtual unsafe void ActivateTalnenexInstall ()
		{
			if (id_activateTalnenexInstall == IntPtr.Zero)
				id_activateTalnenexInstall = JNIEnv.GetMethodID (class_ref, "activateTalnenexInstall", "()V");
			// When a managed subclass overrides this method and calls base, GetType differs from
			// ThresholdType, so the call is made non-virtually on this class. A virtual call would
			// reach the subclass's Java override, which calls n_ActivateTalnenexInstall, which
			// calls the C# override again, repeating without end.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_activateTalnenexInstall);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "activateTalnenexInstall", "()V"));
		}

		/// <summary>
		/// Cached method ID for the static getInstance(Context, String) factory.
		/// </summary>
		static IntPtr id_getInstance_Landroid_content_Context_Ljava_lang_String_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvabex.talnenex.sdk']/class[@name='WbAppInstallActivator']/method[@name='getInstance' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getInstance", "(Landroid/content/Context;Ljava/lang/String;)Lcom/jalvabex/talnenex/sdk/WbAppInstallActivator;", "")]
		public static unsafe global::Com.Jalvabex.Talnenex.Sdk.WbAppInstallActivator GetInstance (global::Android.Content.Context p0, string p1)
		{
			if (id_getInstance_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
				id_getInstance_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "(Landroid/content/Context;Ljava/lang/String;)Lcom/jalvabex/talnenex/sdk/WbAppInstallActivator;");
			// Only the string needs a fresh local reference. The Context is passed through JValue
			// using its existing handle.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// The object returned by Java arrives as a local reference. TransferLocalRef hands it
			// to GetObject, which takes ownership of it while producing the managed wrapper.
			global::Com.Jalvabex.Talnenex.Sdk.WbAppInstallActivator __ret = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.WbAppInstallActivator> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance_Landroid_content_Context_Ljava_lang_String_, new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
			// Deleted only after the static call has returned, since Java reads the string during
			// the call.
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.jalvabex.talnenex.sdk']/class[@name='WbAppInstallActivator.NotificationInfo']"
		[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/WbAppInstallActivator$NotificationInfo", DoNotGenerateAcw=true)]
		public class NotificationInfo : global::Java.Lang.Object {

			/// <summary>
			/// The new keyword hides the outer class's handle and class_ref, so the nested class
			/// caches its own Java class rather than overwriting the outer one.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/jalvabex/talnenex/sdk/WbAppInstallActivator$NotificationInfo", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return WbAppInstallActivator.NotificationInfo.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (WbAppInstallActivator.NotificationInfo); }
			}

			/// <summary>
			/// Wrapping constructor used when Java hands back an existing NotificationInfo object.
			/// </summary>
			protected NotificationInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached ID of the Java (String) constructor, used only when the exact
			/// NotificationInfo type is built.
			/// </summary>
			static IntPtr id_ctor_Ljava_lang_String_;
			[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
			public unsafe NotificationInfo (string p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero Handle means a Java object is already bound to this instance, so the
				// constructor returns without creating a second one.
				if (Handle != IntPtr.Zero)
					return;

				// This local reference is deleted on each of the two creation paths below, once
				// per path.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				// For a managed subclass, the instance is created from the Java class registered
				// for GetType(), so Java-side overrides route back into C#. Allocation and the
				// constructor call are split, so the handle is stored before the Java constructor
				// runs.
				if (GetType () != typeof (WbAppInstallActivator.NotificationInfo)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;)V", new JValue (native_p0)),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;)V", new JValue (native_p0));
					JNIEnv.DeleteLocalRef (native_p0);
					return;
				}

				// For the exact type, the constructor is resolved once on NotificationInfo's own
				// class, and the ID is cached for later constructions.
				if (id_ctor_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_, new JValue (native_p0)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_, new JValue (native_p0));
				JNIEnv.DeleteLocalRef (native_p0);
			}
			/// <summary>
			/// Cached callback delegates that let Java reach the C# getter and setter of
			/// DownloadUrl.
			/// </summary>
			static Delegate cb_getDownloadUrl;
			static Delegate cb_setDownloadUrl_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetGetDownloadUrlHandler ()
			{
				if (cb_getDownloadUrl == null)
					cb_getDownloadUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDownloadUrl);
				return cb_getDownloadUrl;
			}

			/// <summary>
			/// Returns a new Java string as a local reference. As a native method's return value it
			/// passes to the Java caller.
			/// </summary>
			static IntPtr n_GetDownloadUrl (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Jalvabex.Talnenex.Sdk.WbAppInstallActivator.NotificationInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.WbAppInstallActivator.NotificationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.DownloadUrl);
			}

			static Delegate GetSetDownloadUrl_Ljava_lang_String_Handler ()
			{
				if (cb_setDownloadUrl_Ljava_lang_String_ == null)
					cb_setDownloadUrl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDownloadUrl_Ljava_lang_String_);
				return cb_setDownloadUrl_Ljava_lang_String_;
			}

			/// <summary>
			/// The incoming string reference belongs to the caller, so it is read with
			/// DoNotTransfer and not freed here.
			/// </summary>
			static void n_SetDownloadUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Jalvabex.Talnenex.Sdk.WbAppInstallActivator.NotificationInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.WbAppInstallActivator.NotificationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.DownloadUrl = p0;
			}

#pragma warning restore 0169

			static IntPtr id_getDownloadUrl;
			static IntPtr id_setDownloadUrl_Ljava_lang_String_;
			/// <summary>
			/// Each get or set makes a Java call and keeps no managed copy, so the Java object is
			/// the only place the value is stored.
			/// </summary>
			public virtual unsafe string DownloadUrl {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvabex.talnenex.sdk']/class[@name='WbAppInstallActivator.NotificationInfo']/method[@name='getDownloadUrl' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getDownloadUrl", "()Ljava/lang/String;", "GetGetDownloadUrlHandler")]
				get {
					if (id_getDownloadUrl == IntPtr.Zero)
						id_getDownloadUrl = JNIEnv.GetMethodID (class_ref, "getDownloadUrl", "()Ljava/lang/String;");
					// The same virtual or non-virtual choice as in ActivateTalnenexInstall applies
					// here, for the same reason. The non-virtual branch looks up its method ID on
					// every call instead of caching it.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getDownloadUrl), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDownloadUrl", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvabex.talnenex.sdk']/class[@name='WbAppInstallActivator.NotificationInfo']/method[@name='setDownloadUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[global::Android.Runtime.Register ("setDownloadUrl", "(Ljava/lang/String;)V", "GetSetDownloadUrl_Ljava_lang_String_Handler")]
				set {
					if (id_setDownloadUrl_Ljava_lang_String_ == IntPtr.Zero)
						id_setDownloadUrl_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDownloadUrl", "(Ljava/lang/String;)V");
					// The new string stays alive until after the Java call on either branch and is
					// deleted at the end.
					IntPtr native_value = JNIEnv.NewString (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setDownloadUrl_Ljava_lang_String_, new JValue (native_value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDownloadUrl", "(Ljava/lang/String;)V"), new JValue (native_value));
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			static Delegate cb_isNotificationInfoValid;
#pragma warning disable 0169
			/// <summary>
			/// Handler the runtime looks up by name for isNotificationInfoValid. The delegate is
			/// created once and then reused.
			/// </summary>
			static Delegate GetIsNotificationInfoValidHandler ()
			{
				if (cb_isNotificationInfoValid == null)
					cb_isNotificationInfoValid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsNotificationInfoValid);
				return cb_isNotificationInfoValid;
			}

			/// <summary>
			/// Forwards a Java call to the managed property, so a C# override of
			/// IsNotificationInfoValid decides the result Java sees.
			/// </summary>
			static bool n_IsNotificationInfoValid (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Jalvabex.Talnenex.Sdk.WbAppInstallActivator.NotificationInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.WbAppInstallActivator.NotificationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsNotificationInfoValid;
			}

#pragma warning restore 0169

			static IntPtr id_isNotificationInfoValid;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvabex.talnenex.sdk']/class[@name='WbAppInstallActivator.NotificationInfo']/method[@name='isNotificationInfoValid' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isNotificationInfoValid", "()Z", "GetIsNotificationInfoValidHandler")]
			public virtual unsafe bool IsNotificationInfoValid {
				get {
					if (id_isNotificationInfoValid == IntPtr.Zero)
						id_isNotificationInfoValid = JNIEnv.GetMethodID (class_ref, "isNotificationInfoValid", "()Z");
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isNotificationInfoValid);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isNotificationInfoValid", "()Z"));
				}
			}

			/// <summary>
			/// Cached callback delegates for the NotificationContent getter and setter.
			/// </summary>
			static Delegate cb_getNotificationContent;
			static Delegate cb_setNotificationContent_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetGetNotificationContentHandler ()
			{
				if (cb_getNotificationContent == null)
					cb_getNotificationContent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNotificationContent);
				return cb_getNotificationContent;
			}

			static IntPtr n_GetNotificationContent (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Jalvabex.Talnenex.Sdk.WbAppInstallActivator.NotificationInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.WbAppInstallActivator.NotificationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// A null content string is passed straight to NewString. What Java receives in
				// that case depends on that call.
				return JNIEnv.NewString (__this.NotificationContent);
			}

			static Delegate GetSetNotificationContent_Ljava_lang_String_Handler ()
			{
				if (cb_setNotificationContent_Ljava_lang_String_ == null)
					cb_setNotificationContent_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetNotificationContent_Ljava_lang_String_);
				return cb_setNotificationContent_Ljava_lang_String_;
			}

			static void n_SetNotificationContent_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Jalvabex.Talnenex.Sdk.WbAppInstallActivator.NotificationInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.WbAppInstallActivator.NotificationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The argument reference is borrowed from the Java caller, so it is read with
				// DoNotTransfer and not freed here.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.NotificationContent = p0;
			}

#pragma warning restore 0169

			static IntPtr id_getNotificationContent;
			static IntPtr id_setNotificationContent_Ljava_lang_String_;
			/// <summary>
			/// Same pattern as DownloadUrl. Every access goes through Java with a string local
			/// reference created and freed per set.
			/// </summary>
			public virtual unsafe string NotificationContent {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvabex.talnenex.sdk']/class[@name='WbAppInstallActivator.NotificationInfo']/method[@name='getNotificationContent' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getNotificationContent", "()Ljava/lang/String;", "GetGetNotificationContentHandler")]
				get {
					if (id_getNotificationContent == IntPtr.Zero)
						id_getNotificationContent = JNIEnv.GetMethodID (class_ref, "getNotificationContent", "()Ljava/lang/String;");
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getNotificationContent), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNotificationContent", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvabex.talnenex.sdk']/class[@name='WbAppInstallActivator.NotificationInfo']/method[@name='setNotificationContent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[global::Android.Runtime.Register ("setNotificationContent", "(Ljava/lang/String;)V", "GetSetNotificationContent_Ljava_lang_String_Handler")]
				set {
					if (id_setNotificationContent_Ljava_lang_String_ == IntPtr.Zero)
						id_setNotificationContent_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setNotificationContent", "(Ljava/lang/String;)V");
					IntPtr native_value = JNIEnv.NewString (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setNotificationContent_Ljava_lang_String_, new JValue (native_value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNotificationContent", "(Ljava/lang/String;)V"), new JValue (native_value));
					// The local reference is released on both branches, because it is created
					// before the dispatch choice is made.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			/// <summary>
			/// Cached callback delegates for the VersionCode getter and setter.
			/// </summary>
			static Delegate cb_getVersionCode;
			static Delegate cb_setVersionCode_I;
#pragma warning disable 0169
			static Delegate GetGetVersionCodeHandler ()
			{
				if (cb_getVersionCode == null)
					cb_getVersionCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetVersionCode);
				return cb_getVersionCode;
			}

			/// <summary>
			/// An int crosses JNI by value, so unlike the string callbacks nothing has to be
			/// created or released.
			/// </summary>
			static int n_GetVersionCode (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Jalvabex.Talnenex.Sdk.WbAppInstallActivator.NotificationInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.WbAppInstallActivator.NotificationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.VersionCode;
			}

			static Delegate GetSetVersionCode_IHandler ()
			{
				if (cb_setVersionCode_I == null)
					cb_setVersionCode_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetVersionCode_I);
				return cb_setVersionCode_I;
			}

			/// <summary>
			/// Example: Java calls setVersionCode(7) on a subclass peer. Then p0 is 7, and the
			/// managed setter receives 7.
			/// </summary>
			static void n_SetVersionCode_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Jalvabex.Talnenex.Sdk.WbAppInstallActivator.NotificationInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.WbAppInstallActivator.NotificationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.VersionCode = p0;
			}

#pragma warning restore 0169

			static IntPtr id_getVersionCode;
			static IntPtr id_setVersionCode_I;
			/// <summary>
			/// The int is passed directly through JValue, so this property creates and deletes no
			/// references.
			/// </summary>
			public virtual unsafe int VersionCode {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvabex.talnenex.sdk']/class[@name='WbAppInstallActivator.NotificationInfo']/method[@name='getVersionCode' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getVersionCode", "()I", "GetGetVersionCodeHandler")]
				get {
					if (id_getVersionCode == IntPtr.Zero)
						id_getVersionCode = JNIEnv.GetMethodID (class_ref, "getVersionCode", "()I");
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getVersionCode);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVersionCode", "()I"));
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvabex.talnenex.sdk']/class[@name='WbAppInstallActivator.NotificationInfo']/method[@name='setVersionCode' and count(parameter)=1 and parameter[1][@type='int']]"
				[global::Android.Runtime.Register ("setVersionCode", "(I)V", "GetSetVersionCode_IHandler")]
				set {
					if (id_setVersionCode_I == IntPtr.Zero)
						id_setVersionCode_I = JNIEnv.GetMethodID (class_ref, "setVersionCode", "(I)V");
					// Example: for a subclass whose VersionCode setter calls base with 5, GetType
					// differs from ThresholdType. The non-virtual branch then runs
					// NotificationInfo's setVersionCode(5) directly instead of re-entering the
					// override.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setVersionCode_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVersionCode", "(I)V"), new JValue (value));
				}
			}
		}
	}
}
