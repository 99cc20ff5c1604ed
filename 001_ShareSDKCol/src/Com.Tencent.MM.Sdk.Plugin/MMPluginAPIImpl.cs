/*
 * Exposes a Java plugin-API class to C# through JNI, so managed code can build it from an Android
 * Context and call its methods, and Java can call back into managed overrides. Each Java method
 * has two paths. The first is a public virtual wrapper with a cached method ID, which converts the
 * arguments and calls into Java. The second is a cached delegate with a static n_ entry point,
 * which Java reaches when a managed subclass overrides the method. All of them share the class
 * reference from class_ref. Each wrapper picks virtual or non-virtual dispatch by comparing the
 * runtime type with ThresholdType.
 */
using Com.Tencent.MM.Sdk.Channel;
using Com.Tencent.MM.Sdk.Plugin;
using System;
using Android.Runtime;
using Object = Java.Lang.Object;
using Android.Content;
using Android.Graphics;
using Android.OS;

namespace Com.Tencent.MM.Sdk.Plugin {
	///<java-name>
	/// com/tencent/mm/sdk/plugin/MMPluginAPIImpl
	///</java-name>
	[Register ("com/tencent/mm/sdk/plugin/MMPluginAPIImpl", DoNotGenerateAcw=true)]
	public class MMPluginAPIImpl : Object, IMMPluginAPI {

		/// <summary>
		/// Cache slot for the JNI class reference. It starts as IntPtr.Zero and is filled by the
		/// first FindClass call made through class_ref. After that it is shared by every instance
		/// and by every method ID lookup in this class.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// FindClass receives the slot by ref, so only the first read does the class lookup and
		/// later reads return the stored handle. The name uses slashes, which is the JNI form of a
		/// fully qualified Java class name.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tencent/mm/sdk/plugin/MMPluginAPIImpl", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class that non-virtual calls are made against. When the object is a managed
		/// subclass, the wrappers pass this class to the CallNonvirtual functions, so the Java body
		/// of this class runs instead of being re-dispatched.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Every wrapper compares GetType() with this value. If they are equal, the object is
		/// exactly this binding type, and a plain virtual JNI call is made with the cached method
		/// ID. Any other runtime type means a managed subclass, which selects the non-virtual path.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (MMPluginAPIImpl); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists.
		/// javaReference is its JNI handle, and transfer says whether this wrapper takes over that
		/// reference or leaves it with the caller.
		/// </summary>
		protected MMPluginAPIImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the Java constructor that takes a Context. It is looked up on the first
		/// construction of this exact type and reused afterwards; the subclass path never reads it.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_;
		// <summary>Dalvik constructor.</summary>
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public MMPluginAPIImpl (Android.Content.Context p0)  : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the Java object already exists and this managed peer is
			// only being attached to it. Returning early keeps a second Java instance from being
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass must be backed by the Java type registered for that subclass, not
			// by this class. So the instance is created from GetType() with the same constructor
			// descriptor, and no cached ID is used. For example, an object of a subclass Foo
			// allocates Foo's Java counterpart, not MMPluginAPIImpl.
			if (GetType () != typeof (MMPluginAPIImpl)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				// Construction happens in two steps: the handle is stored first, then the Java
				// constructor runs. The managed peer is therefore already attached if that
				// constructor calls back into overridden methods.
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", new JValue (p0));
				return;
			}

			// Exact-type path: the constructor ID is looked up once against class_ref. The
			// descriptor (Landroid/content/Context;)V means one Context parameter and a void
			// result.
			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			// TransferLocalRef hands the new local reference to SetHandle, which takes ownership
			// of it. Nothing in this constructor deletes the reference afterwards.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, new JValue (p0)),
					JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor with p0 as its Context argument. It uses the same cached
			// ID and class as the allocation just above, so the object and the constructor match.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, new JValue (p0));
		}

		/// <summary>
		/// Delegate used for Java-to-managed calls of appendNetStat. The getter below creates it
		/// once, and the same delegate is returned from then on.
		/// </summary>
		static Delegate cb_appendNetStat_III;
#pragma warning disable 0169
		/// <summary>
		/// This getter is named as the third argument of the Register attribute on AppendNetStat.
		/// That is how the runtime finds the delegate when a subclass's Java side binds its native
		/// method. The delegate type lists the JNI environment, the Java this, the three ints and
		/// the bool result.
		/// </summary>
		static Delegate GetAppendNetStat_IIIHandler ()
		{
			if (cb_appendNetStat_III == null)
				cb_appendNetStat_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, bool>) n_AppendNetStat_III);
			return cb_appendNetStat_III;
		}

		/// <summary>
		/// Entry point that Java calls. It maps the Java object back to its managed peer and
		/// invokes the virtual AppendNetStat, so a subclass override is what runs. The int
		/// arguments cross JNI unchanged and need no conversion.
		/// </summary>
		static bool n_AppendNetStat_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			// DoNotTransfer leaves native__this owned by the Java caller. JNI frees the local
			// references passed to a native method when that method returns.
			Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl __this = global::Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AppendNetStat (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for appendNetStat. Its descriptor (III)Z means three int parameters and
		/// a boolean result.
		/// </summary>
		static IntPtr id_appendNetStat_III;
		///<java-name>
		/// appendNetStat
		///</java-name>
		[Register ("appendNetStat", "(III)Z", "GetAppendNetStat_IIIHandler")]
		public virtual unsafe bool AppendNetStat (int p0, int p1, int p2)
		{
			// The ID is looked up on the first call only. A method ID stays valid while its class
			// is loaded, so every instance shares this one.
			if (id_appendNetStat_III == IntPtr.Zero)
				id_appendNetStat_III = JNIEnv.GetMethodID (class_ref, "appendNetStat", "(III)Z");
			// Example: on an instance of a managed subclass, GetType() is the subclass, not
			// ThresholdType, so the else branch calls the Java method non-virtually on
			// ThresholdClass. A virtual call there would route back into the managed override. The
			// non-virtual branch resolves its method ID on every call rather than using the cache.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_appendNetStat_III, new JValue (p0), new JValue (p1), new JValue (p2));
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "appendNetStat", "(III)Z"), new JValue (p0), new JValue (p1), new JValue (p2));
		}

		/// <summary>
		/// Delegate for Java calls of createMsgController(String), created on first request and
		/// then reused.
		/// </summary>
		static Delegate cb_createMsgController_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCreateMsgController_Ljava_lang_String_Handler ()
		{
			// Lazy creation: the first request wraps n_CreateMsgController_Ljava_lang_String_ in a
			// delegate taking the environment, the Java this and one object handle, with no
			// result.
			if (cb_createMsgController_Ljava_lang_String_ == null)
				cb_createMsgController_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CreateMsgController_Ljava_lang_String_);
			return cb_createMsgController_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads the incoming Java string into a managed string without taking ownership of it,
		/// then calls the virtual CreateMsgController.
		/// </summary>
		static void n_CreateMsgController_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl __this = global::Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CreateMsgController (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for createMsgController. Its descriptor (Ljava/lang/String;)V means one String
		/// parameter and no result.
		/// </summary>
		static IntPtr id_createMsgController_Ljava_lang_String_;
		///<java-name>
		/// createMsgController
		///</java-name>
		[Register ("createMsgController", "(Ljava/lang/String;)V", "GetCreateMsgController_Ljava_lang_String_Handler")]
		public virtual unsafe void CreateMsgController (string p0)
		{
			if (id_createMsgController_Ljava_lang_String_ == IntPtr.Zero)
				id_createMsgController_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "createMsgController", "(Ljava/lang/String;)V");
			// p0 becomes a new JNI local reference so that Java can receive it. It is deleted
			// after the call, so repeated calls from managed code do not keep adding entries to
			// the local reference table.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_createMsgController_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createMsgController", "(Ljava/lang/String;)V"), new JValue (native_p0));
			// The reference is freed only after the chosen dispatch branch has used native_p0.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// First of three createQRCodeController overloads. JNI tells overloads apart by
		/// descriptor, not by name, so each overload has its own delegate, method ID and handler.
		/// </summary>
		static Delegate cb_createQRCodeController_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCreateQRCodeController_Ljava_lang_String_Handler ()
		{
			if (cb_createQRCodeController_Ljava_lang_String_ == null)
				cb_createQRCodeController_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CreateQRCodeController_Ljava_lang_String_);
			return cb_createQRCodeController_Ljava_lang_String_;
		}

		/// <summary>
		/// Same shape as the createMsgController entry point: it reads the string and calls the
		/// managed one-argument overload.
		/// </summary>
		static void n_CreateQRCodeController_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl __this = global::Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CreateQRCodeController (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// ID for the one-String overload. The name alone would be ambiguous among the three, so
		/// both lookups pass the full descriptor.
		/// </summary>
		static IntPtr id_createQRCodeController_Ljava_lang_String_;
		///<java-name>
		/// createQRCodeController
		///</java-name>
		[Register ("createQRCodeController", "(Ljava/lang/String;)V", "GetCreateQRCodeController_Ljava_lang_String_Handler")]
		public virtual unsafe void CreateQRCodeController (string p0)
		{
			if (id_createQRCodeController_Ljava_lang_String_ == IntPtr.Zero)
				id_createQRCodeController_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "createQRCodeController", "(Ljava/lang/String;)V");
			// The local string reference for the call is created here and released after the call
			// returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_createQRCodeController_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createQRCodeController", "(Ljava/lang/String;)V"), new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate for the overload that adds an MMessage.ICallBack argument after the String.
		/// </summary>
		static Delegate cb_createQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_;
#pragma warning disable 0169
		static Delegate GetCreateQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Handler ()
		{
			if (cb_createQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_ == null)
				cb_createQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_);
			return cb_createQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_;
		}

		/// <summary>
		/// The second handle is the Java callback object, which is wrapped for the managed overload
		/// rather than read as a string.
		/// </summary>
		static void n_CreateQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl __this = global::Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The callback handle is wrapped as a managed ICallBack with DoNotTransfer, so the
			// Java caller keeps ownership of that reference.
			global::Com.Tencent.MM.Sdk.Channel.MMessage.ICallBack p1 = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Channel.MMessage.ICallBack> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.CreateQRCodeController (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// In this descriptor, the dollar sign in MMessage$CallBack marks a nested Java type, and
		/// the trailing V means no result.
		/// </summary>
		static IntPtr id_createQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_;
		///<java-name>
		/// createQRCodeController
		///</java-name>
		[Register ("createQRCodeController", "(Ljava/lang/String;Lcom/tencent/mm/sdk/channel/MMessage$CallBack;)V", "GetCreateQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Handler")]
		public virtual unsafe void CreateQRCodeController (string p0, global::Com.Tencent.MM.Sdk.Channel.MMessage.ICallBack p1)
		{
			if (id_createQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_ == IntPtr.Zero)
				id_createQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_ = JNIEnv.GetMethodID (class_ref, "createQRCodeController", "(Ljava/lang/String;Lcom/tencent/mm/sdk/channel/MMessage$CallBack;)V");
			// Only the string needs a new local reference. p1 goes into JValue as its existing
			// Java handle and is not deleted afterwards.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_createQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_, new JValue (native_p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createQRCodeController", "(Ljava/lang/String;Lcom/tencent/mm/sdk/channel/MMessage$CallBack;)V"), new JValue (native_p0), new JValue (p1));
			// Only native_p0 is released, because it is the only reference this method created.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate for the third createQRCodeController overload: a String, a callback, then
		/// another String.
		/// </summary>
		static Delegate cb_createQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCreateQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_Handler ()
		{
			if (cb_createQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_ == null)
				cb_createQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_);
			return cb_createQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_;
		}

		/// <summary>
		/// The two strings and the callback are read from the Java arguments in parameter order,
		/// then the three-argument managed overload is called.
		/// </summary>
		static void n_CreateQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl __this = global::Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.MM.Sdk.Channel.MMessage.ICallBack p1 = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Channel.MMessage.ICallBack> (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.CreateQRCodeController (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// ID for the three-argument overload, separate from the two cached above because its
		/// descriptor differs.
		/// </summary>
		static IntPtr id_createQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_;
		///<java-name>
		/// createQRCodeController
		///</java-name>
		[Register ("createQRCodeController", "(Ljava/lang/String;Lcom/tencent/mm/sdk/channel/MMessage$CallBack;Ljava/lang/String;)V", "GetCreateQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_Handler")]
		public virtual unsafe void CreateQRCodeController (string p0, global::Com.Tencent.MM.Sdk.Channel.MMessage.ICallBack p1, string p2)
		{
			if (id_createQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_ == IntPtr.Zero)
				id_createQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "createQRCodeController", "(Ljava/lang/String;Lcom/tencent/mm/sdk/channel/MMessage$CallBack;Ljava/lang/String;)V");
			// Two local references are made, one per string; the callback between them needs none.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_createQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_, new JValue (native_p0), new JValue (p1), new JValue (native_p2));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createQRCodeController", "(Ljava/lang/String;Lcom/tencent/mm/sdk/channel/MMessage$CallBack;Ljava/lang/String;)V"), new JValue (native_p0), new JValue (p1), new JValue (native_p2));
			// Both string references made above are deleted. p1 is left alone because this method
			// did not create it.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Delegate for getCurrentProfile, the only wrapped method in this class that returns a
		/// Java object other than a String.
		/// </summary>
		static Delegate cb_getCurrentProfile_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetCurrentProfile_Ljava_lang_String_Handler ()
		{
			if (cb_getCurrentProfile_Ljava_lang_String_ == null)
				cb_getCurrentProfile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetCurrentProfile_Ljava_lang_String_);
			return cb_getCurrentProfile_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point that returns an object, so the managed Profile result has to become a JNI
		/// handle again.
		/// </summary>
		static IntPtr n_GetCurrentProfile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl __this = global::Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a local reference to the Java object behind the returned
			// Profile. That reference becomes the native return value.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetCurrentProfile (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getCurrentProfile. Its descriptor takes one String and returns a Profile
		/// object.
		/// </summary>
		static IntPtr id_getCurrentProfile_Ljava_lang_String_;
		///<java-name>
		/// getCurrentProfile
		///</java-name>
		[Register ("getCurrentProfile", "(Ljava/lang/String;)Lcom/tencent/mm/sdk/plugin/Profile;", "GetGetCurrentProfile_Ljava_lang_String_Handler")]
		public virtual unsafe Com.Tencent.MM.Sdk.Plugin.Profile GetCurrentProfile (string p0)
		{
			if (id_getCurrentProfile_Ljava_lang_String_ == IntPtr.Zero)
				id_getCurrentProfile_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getCurrentProfile", "(Ljava/lang/String;)Lcom/tencent/mm/sdk/plugin/Profile;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Whichever branch runs sets this value. Both branches wrap the returned reference
			// with TransferLocalRef, so the Profile wrapper takes ownership of the local reference
			// from the object call.
			Com.Tencent.MM.Sdk.Plugin.Profile __ret;
			if (GetType () == ThresholdType)
				__ret =  global::Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Plugin.Profile> (JNIEnv.CallObjectMethod  (Handle, id_getCurrentProfile_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret =  global::Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Plugin.Profile> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentProfile", "(Ljava/lang/String;)Lcom/tencent/mm/sdk/plugin/Profile;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// The argument reference is freed before returning. The result reference is not freed
			// here, because its ownership moved to __ret.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Delegate for getPluginKey, which maps a String to a String.
		/// </summary>
		static Delegate cb_getPluginKey_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetPluginKey_Ljava_lang_String_Handler ()
		{
			if (cb_getPluginKey_Ljava_lang_String_ == null)
				cb_getPluginKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetPluginKey_Ljava_lang_String_);
			return cb_getPluginKey_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point that converts the argument in and the result out.
		/// </summary>
		static IntPtr n_GetPluginKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl __this = global::Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a new Java string reference, which is returned to the
			// Java caller as the method's value.
			IntPtr __ret = JNIEnv.NewString (__this.GetPluginKey (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getPluginKey. Its descriptor (Ljava/lang/String;)Ljava/lang/String; means
		/// it takes a String and returns a String.
		/// </summary>
		static IntPtr id_getPluginKey_Ljava_lang_String_;
		///<java-name>
		/// getPluginKey
		///</java-name>
		[Register ("getPluginKey", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetPluginKey_Ljava_lang_String_Handler")]
		public virtual unsafe string GetPluginKey (string p0)
		{
			if (id_getPluginKey_Ljava_lang_String_ == IntPtr.Zero)
				id_getPluginKey_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getPluginKey", "(Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Both branches read the returned Java string with TransferLocalRef, which takes over
			// the returned reference. That leaves only native_p0 to delete below.
			string __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getPluginKey_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPluginKey", "(Ljava/lang/String;)Ljava/lang/String;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Delegate for installPlugin, which takes a String and returns a boolean.
		/// </summary>
		static Delegate cb_installPlugin_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetInstallPlugin_Ljava_lang_String_Handler ()
		{
			if (cb_installPlugin_Ljava_lang_String_ == null)
				cb_installPlugin_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_InstallPlugin_Ljava_lang_String_);
			return cb_installPlugin_Ljava_lang_String_;
		}

		/// <summary>
		/// Same flow as the other entry points: find the peer, read the string, and return the
		/// virtual method's boolean to Java.
		/// </summary>
		static bool n_InstallPlugin_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl __this = global::Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.InstallPlugin (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for installPlugin. Its descriptor (Ljava/lang/String;)Z means a String
		/// parameter and a boolean result.
		/// </summary>
		static IntPtr id_installPlugin_Ljava_lang_String_;
		///<java-name>
		/// installPlugin
		///</java-name>
		[Register ("installPlugin", "(Ljava/lang/String;)Z", "GetInstallPlugin_Ljava_lang_String_Handler")]
		public virtual unsafe bool InstallPlugin (string p0)
		{
			if (id_installPlugin_Ljava_lang_String_ == IntPtr.Zero)
				id_installPlugin_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "installPlugin", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The result is kept in __ret so the string reference can be freed before the method
			// returns.
			bool __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_installPlugin_Ljava_lang_String_, new JValue (native_p0));
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "installPlugin", "(Ljava/lang/String;)Z"), new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Delegate for isPluginInstalled, which has the same String-to-boolean shape as
		/// installPlugin.
		/// </summary>
		static Delegate cb_isPluginInstalled_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetIsPluginInstalled_Ljava_lang_String_Handler ()
		{
			if (cb_isPluginInstalled_Ljava_lang_String_ == null)
				cb_isPluginInstalled_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsPluginInstalled_Ljava_lang_String_);
			return cb_isPluginInstalled_Ljava_lang_String_;
		}

		/// <summary>
		/// Forwards a Java call to the managed IsPluginInstalled, which can be overridden, after
		/// converting the string.
		/// </summary>
		static bool n_IsPluginInstalled_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl __this = global::Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsPluginInstalled (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for isPluginInstalled, again with descriptor (Ljava/lang/String;)Z.
		/// </summary>
		static IntPtr id_isPluginInstalled_Ljava_lang_String_;
		///<java-name>
		/// isPluginInstalled
		///</java-name>
		[Register ("isPluginInstalled", "(Ljava/lang/String;)Z", "GetIsPluginInstalled_Ljava_lang_String_Handler")]
		public virtual unsafe bool IsPluginInstalled (string p0)
		{
			if (id_isPluginInstalled_Ljava_lang_String_ == IntPtr.Zero)
				id_isPluginInstalled_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "isPluginInstalled", "(Ljava/lang/String;)Z");
			// The string reference lives only for the duration of the JNI call and is deleted
			// before returning.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			bool __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_isPluginInstalled_Ljava_lang_String_, new JValue (native_p0));
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isPluginInstalled", "(Ljava/lang/String;)Z"), new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Delegate for jumpToBindEmail, a one-String method with no result.
		/// </summary>
		static Delegate cb_jumpToBindEmail_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetJumpToBindEmail_Ljava_lang_String_Handler ()
		{
			if (cb_jumpToBindEmail_Ljava_lang_String_ == null)
				cb_jumpToBindEmail_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_JumpToBindEmail_Ljava_lang_String_);
			return cb_jumpToBindEmail_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the string and calls the managed JumpToBindEmail.
		/// </summary>
		static void n_JumpToBindEmail_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl __this = global::Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.JumpToBindEmail (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for jumpToBindEmail, descriptor (Ljava/lang/String;)V.
		/// </summary>
		static IntPtr id_jumpToBindEmail_Ljava_lang_String_;
		///<java-name>
		/// jumpToBindEmail
		///</java-name>
		[Register ("jumpToBindEmail", "(Ljava/lang/String;)V", "GetJumpToBindEmail_Ljava_lang_String_Handler")]
		public virtual unsafe void JumpToBindEmail (string p0)
		{
			if (id_jumpToBindEmail_Ljava_lang_String_ == IntPtr.Zero)
				id_jumpToBindEmail_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "jumpToBindEmail", "(Ljava/lang/String;)V");
			// One local reference for p0, created before the dispatch choice and deleted after it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_jumpToBindEmail_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "jumpToBindEmail", "(Ljava/lang/String;)V"), new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate for jumpToBindMobile, which has the same one-String void shape as
		/// jumpToBindEmail.
		/// </summary>
		static Delegate cb_jumpToBindMobile_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetJumpToBindMobile_Ljava_lang_String_Handler ()
		{
			if (cb_jumpToBindMobile_Ljava_lang_String_ == null)
				cb_jumpToBindMobile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_JumpToBindMobile_Ljava_lang_String_);
			return cb_jumpToBindMobile_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the string and calls the managed JumpToBindMobile.
		/// </summary>
		static void n_JumpToBindMobile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl __this = global::Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.JumpToBindMobile (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for jumpToBindMobile, descriptor (Ljava/lang/String;)V.
		/// </summary>
		static IntPtr id_jumpToBindMobile_Ljava_lang_String_;
		///<java-name>
		/// jumpToBindMobile
		///</java-name>
		[Register ("jumpToBindMobile", "(Ljava/lang/String;)V", "GetJumpToBindMobile_Ljava_lang_String_Handler")]
		public virtual unsafe void JumpToBindMobile (string p0)
		{
			if (id_jumpToBindMobile_Ljava_lang_String_ == IntPtr.Zero)
				id_jumpToBindMobile_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "jumpToBindMobile", "(Ljava/lang/String;)V");
			// The string reference is released after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_jumpToBindMobile_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "jumpToBindMobile", "(Ljava/lang/String;)V"), new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate for jumpToBindQQ, another one-String void method.
		/// </summary>
		static Delegate cb_jumpToBindQQ_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetJumpToBindQQ_Ljava_lang_String_Handler ()
		{
			if (cb_jumpToBindQQ_Ljava_lang_String_ == null)
				cb_jumpToBindQQ_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_JumpToBindQQ_Ljava_lang_String_);
			return cb_jumpToBindQQ_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the string and calls the managed JumpToBindQQ.
		/// </summary>
		static void n_JumpToBindQQ_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl __this = global::Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.JumpToBindQQ (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for jumpToBindQQ, descriptor (Ljava/lang/String;)V.
		/// </summary>
		static IntPtr id_jumpToBindQQ_Ljava_lang_String_;
		///<java-name>
		/// jumpToBindQQ
		///</java-name>
		[Register ("jumpToBindQQ", "(Ljava/lang/String;)V", "GetJumpToBindQQ_Ljava_lang_String_Handler")]
		public virtual unsafe void JumpToBindQQ (string p0)
		{
			if (id_jumpToBindQQ_Ljava_lang_String_ == IntPtr.Zero)
				id_jumpToBindQQ_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "jumpToBindQQ", "(Ljava/lang/String;)V");
			// The string reference is created here and deleted after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_jumpToBindQQ_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "jumpToBindQQ", "(Ljava/lang/String;)V"), new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate for jumpToChattingUI, which takes two Strings and returns nothing.
		/// </summary>
		static Delegate cb_jumpToChattingUI_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetJumpToChattingUI_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_jumpToChattingUI_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_jumpToChattingUI_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_JumpToChattingUI_Ljava_lang_String_Ljava_lang_String_);
			return cb_jumpToChattingUI_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both string handles are read in order, p0 then p1, before the managed method is called.
		/// </summary>
		static void n_JumpToChattingUI_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl __this = global::Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.JumpToChattingUI (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for jumpToChattingUI. Its descriptor (Ljava/lang/String;Ljava/lang/String;)V
		/// means two String parameters.
		/// </summary>
		static IntPtr id_jumpToChattingUI_Ljava_lang_String_Ljava_lang_String_;
		///<java-name>
		/// jumpToChattingUI
		///</java-name>
		[Register ("jumpToChattingUI", "(Ljava/lang/String;Ljava/lang/String;)V", "GetJumpToChattingUI_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void JumpToChattingUI (string p0, string p1)
		{
			if (id_jumpToChattingUI_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_jumpToChattingUI_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "jumpToChattingUI", "(Ljava/lang/String;Ljava/lang/String;)V");
			// One local reference per string. Each is passed in parameter order in both dispatch
			// branches.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_jumpToChattingUI_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "jumpToChattingUI", "(Ljava/lang/String;Ljava/lang/String;)V"), new JValue (native_p0), new JValue (native_p1));
			// Both references are freed after either branch runs, in the order they were created.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate for jumpToSettingView, which has the same two-String void shape as
		/// jumpToChattingUI.
		/// </summary>
		static Delegate cb_jumpToSettingView_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetJumpToSettingView_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_jumpToSettingView_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_jumpToSettingView_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_JumpToSettingView_Ljava_lang_String_Ljava_lang_String_);
			return cb_jumpToSettingView_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads p0 and p1 from Java and calls the managed JumpToSettingView.
		/// </summary>
		static void n_JumpToSettingView_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl __this = global::Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.JumpToSettingView (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for jumpToSettingView, with a two-String void descriptor.
		/// </summary>
		static IntPtr id_jumpToSettingView_Ljava_lang_String_Ljava_lang_String_;
		///<java-name>
		/// jumpToSettingView
		///</java-name>
		[Register ("jumpToSettingView", "(Ljava/lang/String;Ljava/lang/String;)V", "GetJumpToSettingView_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void JumpToSettingView (string p0, string p1)
		{
			if (id_jumpToSettingView_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_jumpToSettingView_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "jumpToSettingView", "(Ljava/lang/String;Ljava/lang/String;)V");
			// Two string references are made for the call and deleted right after it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_jumpToSettingView_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "jumpToSettingView", "(Ljava/lang/String;Ljava/lang/String;)V"), new JValue (native_p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate for registerAutoMsg, which takes two Strings and returns a boolean.
		/// </summary>
		static Delegate cb_registerAutoMsg_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRegisterAutoMsg_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_registerAutoMsg_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_registerAutoMsg_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_RegisterAutoMsg_Ljava_lang_String_Ljava_lang_String_);
			return cb_registerAutoMsg_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts both strings and returns the managed boolean to Java.
		/// </summary>
		static bool n_RegisterAutoMsg_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl __this = global::Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RegisterAutoMsg (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for registerAutoMsg. Its descriptor (Ljava/lang/String;Ljava/lang/String;)Z
		/// means two Strings and a boolean result.
		/// </summary>
		static IntPtr id_registerAutoMsg_Ljava_lang_String_Ljava_lang_String_;
		///<java-name>
		/// registerAutoMsg
		///</java-name>
		[Register ("registerAutoMsg", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetRegisterAutoMsg_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe bool RegisterAutoMsg (string p0, string p1)
		{
			if (id_registerAutoMsg_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_registerAutoMsg_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "registerAutoMsg", "(Ljava/lang/String;Ljava/lang/String;)Z");
			// Both strings get local references. The boolean is stored in __ret so they can be
			// deleted before the return.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			bool __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_registerAutoMsg_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "registerAutoMsg", "(Ljava/lang/String;Ljava/lang/String;)Z"), new JValue (native_p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		/// <summary>
		/// Delegate for registerPattern, which takes a String, a callback and a String, and returns
		/// a boolean.
		/// </summary>
		static Delegate cb_registerPattern_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRegisterPattern_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_Handler ()
		{
			if (cb_registerPattern_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_ == null)
				cb_registerPattern_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_RegisterPattern_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_);
			return cb_registerPattern_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads the first string, wraps the callback without taking ownership, reads the second
		/// string, and calls the managed RegisterPattern.
		/// </summary>
		static bool n_RegisterPattern_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl __this = global::Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.MM.Sdk.Channel.MMessage.ICallBack p1 = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Channel.MMessage.ICallBack> (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RegisterPattern (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for registerPattern. Its descriptor lists String, MMessage$CallBack and
		/// String, and ends in Z for a boolean result.
		/// </summary>
		static IntPtr id_registerPattern_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_;
		///<java-name>
		/// registerPattern
		///</java-name>
		[Register ("registerPattern", "(Ljava/lang/String;Lcom/tencent/mm/sdk/channel/MMessage$CallBack;Ljava/lang/String;)Z", "GetRegisterPattern_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_Handler")]
		public virtual unsafe bool RegisterPattern (string p0, global::Com.Tencent.MM.Sdk.Channel.MMessage.ICallBack p1, string p2)
		{
			if (id_registerPattern_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_ == IntPtr.Zero)
				id_registerPattern_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "registerPattern", "(Ljava/lang/String;Lcom/tencent/mm/sdk/channel/MMessage$CallBack;Ljava/lang/String;)Z");
			// Only the two strings become new local references; p1 is passed as its existing
			// handle.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			bool __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_registerPattern_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_, new JValue (native_p0), new JValue (p1), new JValue (native_p2));
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "registerPattern", "(Ljava/lang/String;Lcom/tencent/mm/sdk/channel/MMessage$CallBack;Ljava/lang/String;)Z"), new JValue (native_p0), new JValue (p1), new JValue (native_p2));
			// Only the references this method created are deleted; the callback reference is left
			// alone.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}

		/// <summary>
		/// Delegate for registerQRCodePattern, which has the same argument and result shape as
		/// registerPattern.
		/// </summary>
		static Delegate cb_registerQRCodePattern_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRegisterQRCodePattern_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_Handler ()
		{
			if (cb_registerQRCodePattern_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_ == null)
				cb_registerQRCodePattern_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_RegisterQRCodePattern_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_);
			return cb_registerQRCodePattern_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_;
		}

		/// <summary>
		/// Same conversion order as the registerPattern entry point: string, callback, string.
		/// </summary>
		static bool n_RegisterQRCodePattern_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl __this = global::Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.MM.Sdk.Channel.MMessage.ICallBack p1 = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Channel.MMessage.ICallBack> (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RegisterQRCodePattern (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for registerQRCodePattern. Its descriptor matches registerPattern's apart from
		/// the method name.
		/// </summary>
		static IntPtr id_registerQRCodePattern_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_;
		///<java-name>
		/// registerQRCodePattern
		///</java-name>
		[Register ("registerQRCodePattern", "(Ljava/lang/String;Lcom/tencent/mm/sdk/channel/MMessage$CallBack;Ljava/lang/String;)Z", "GetRegisterQRCodePattern_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_Handler")]
		public virtual unsafe bool RegisterQRCodePattern (string p0, global::Com.Tencent.MM.Sdk.Channel.MMessage.ICallBack p1, string p2)
		{
			if (id_registerQRCodePattern_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_ == IntPtr.Zero)
				id_registerQRCodePattern_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "registerQRCodePattern", "(Ljava/lang/String;Lcom/tencent/mm/sdk/channel/MMessage$CallBack;Ljava/lang/String;)Z");
			// Two string references are created, and the callback is passed through unchanged.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			bool __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_registerQRCodePattern_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_, new JValue (native_p0), new JValue (p1), new JValue (native_p2));
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "registerQRCodePattern", "(Ljava/lang/String;Lcom/tencent/mm/sdk/channel/MMessage$CallBack;Ljava/lang/String;)Z"), new JValue (native_p0), new JValue (p1), new JValue (native_p2));
			// Both string references are released; the stored boolean is then returned.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}

		/// <summary>
		/// Delegate for release. The method takes no arguments, so the delegate type holds only the
		/// JNI environment and the Java this.
		/// </summary>
		static Delegate cb_release;
#pragma warning disable 0169
		static Delegate GetReleaseHandler ()
		{
			if (cb_release == null)
				cb_release = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Release);
			return cb_release;
		}

		/// <summary>
		/// The entry point only needs to find the managed peer and call Release on it.
		/// </summary>
		static void n_Release (IntPtr jnienv, IntPtr native__this)
		{
			Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl __this = global::Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Release ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for release. Its descriptor ()V means no parameters and no result.
		/// </summary>
		static IntPtr id_release;
		///<java-name>
		/// release
		///</java-name>
		[Register ("release", "()V", "GetReleaseHandler")]
		public virtual unsafe void Release ()
		{
			if (id_release == IntPtr.Zero)
				id_release = JNIEnv.GetMethodID (class_ref, "release", "()V");
			// With no arguments there are no local references to create or free; only the dispatch
			// choice remains.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_release);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "release", "()V"));
		}

		/// <summary>
		/// Delegate for sendMsgNotify, the widest signature in this class: three Strings, an int
		/// and a Class, returning a boolean.
		/// </summary>
		static Delegate cb_sendMsgNotify_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_Class_;
#pragma warning disable 0169
		static Delegate GetSendMsgNotify_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_Class_Handler ()
		{
			if (cb_sendMsgNotify_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_Class_ == null)
				cb_sendMsgNotify_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr, bool>) n_SendMsgNotify_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_Class_);
			return cb_sendMsgNotify_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_Class_;
		}

		/// <summary>
		/// Each argument is converted by its kind: the three strings through GetString, and the
		/// Class through GetObject. p2 is a primitive and is passed through unchanged.
		/// </summary>
		static bool n_SendMsgNotify_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, IntPtr native_p3, IntPtr native_p4)
		{
			Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl __this = global::Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			// The Class handle is wrapped with DoNotTransfer, so the Java caller keeps its
			// reference.
			global::Java.Lang.Class p4 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p4, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SendMsgNotify (p0, p1, p2, p3, p4);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_sendMsgNotify_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_Class_;
		///<java-name>
		/// sendMsgNotify
		///</java-name>
		[Register ("sendMsgNotify", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;Ljava/lang/Class;)Z", "GetSendMsgNotify_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_Class_Handler")]
		public virtual unsafe bool SendMsgNotify (string p0, string p1, int p2, string p3, global::Java.Lang.Class p4)
		{
			if (id_sendMsgNotify_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_Class_ == IntPtr.Zero)
				id_sendMsgNotify_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "sendMsgNotify", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;Ljava/lang/Class;)Z");
			// Only the three strings need new local references. p2 is a primitive, and p4 goes
			// into JValue as its wrapper's handle, so neither needs cleanup.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			bool __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_sendMsgNotify_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_Class_, new JValue (native_p0), new JValue (native_p1), new JValue (p2), new JValue (native_p3), new JValue (p4));
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendMsgNotify", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;Ljava/lang/Class;)Z"), new JValue (native_p0), new JValue (native_p1), new JValue (p2), new JValue (native_p3), new JValue (p4));
			// Each of the three string references is deleted after the call, once the boolean has
			// been stored.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p3);
			return __ret;
		}

		/// <summary>
		/// Delegate for unregisterAutoMsg, the counterpart of registerAutoMsg, with the same
		/// two-String boolean shape.
		/// </summary>
		static Delegate cb_unregisterAutoMsg_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetUnregisterAutoMsg_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_unregisterAutoMsg_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_unregisterAutoMsg_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_UnregisterAutoMsg_Ljava_lang_String_Ljava_lang_String_);
			return cb_unregisterAutoMsg_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts p0 and p1 and returns the managed UnregisterAutoMsg result to Java.
		/// </summary>
		static bool n_UnregisterAutoMsg_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl __this = global::Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Plugin.MMPluginAPIImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.UnregisterAutoMsg (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for unregisterAutoMsg, descriptor (Ljava/lang/String;Ljava/lang/String;)Z.
		/// </summary>
		static IntPtr id_unregisterAutoMsg_Ljava_lang_String_Ljava_lang_String_;
		///<java-name>
		/// unregisterAutoMsg
		///</java-name>
		[Register ("unregisterAutoMsg", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetUnregisterAutoMsg_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe bool UnregisterAutoMsg (string p0, string p1)
		{
			if (id_unregisterAutoMsg_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_unregisterAutoMsg_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "unregisterAutoMsg", "(Ljava/lang/String;Ljava/lang/String;)Z");
			// Both strings become local references for the duration of the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			bool __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_unregisterAutoMsg_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "unregisterAutoMsg", "(Ljava/lang/String;Ljava/lang/String;)Z"), new JValue (native_p0), new JValue (native_p1));
			// Both references are freed before the stored boolean is returned.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

	}
}
