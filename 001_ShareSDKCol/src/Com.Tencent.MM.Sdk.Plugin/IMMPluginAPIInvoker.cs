/*
 * Lets managed code call a Java object that implements the Java interface IMMPluginAPI, and lets
 * Java call managed implementations of that same interface, by marshalling each method across JNI.
 * The interface declares the managed signatures. Through its Register attributes it maps each
 * member to a Java method name, a JNI type signature and a static handler getter on
 * IMMPluginAPIInvoker. Managed-to-Java calls go through the invoker's instance methods: each
 * caches a method ID found against the wrapped object's runtime class, turns string arguments into
 * temporary JNI strings, makes the call, then frees those strings. Java-to-managed calls enter
 * through the static n_ methods, which rebuild managed arguments from borrowed JNI handles and
 * forward them to the managed implementer.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Lang;

namespace Com.Tencent.MM.Sdk.Plugin	{
	[Register ("com/tencent/mm/sdk/plugin/IMMPluginAPI", "", "Com.Tencent.MM.Sdk.Plugin.IMMPluginAPIInvoker")]
	public partial interface IMMPluginAPI : IJavaObject {

		/// <summary>
		/// Each Register on this interface carries three parts: the Java method name, its JNI type
		/// signature, and a connector string naming the static handler getter on
		/// IMMPluginAPIInvoker and the assembly that holds it. All three must stay in step with the
		/// matching n_ method and its delegate type, or binding fails. Here "(III)Z" reads as three
		/// Java ints in and a Java boolean out.
		/// </summary>
		[Register ("appendNetStat", "(III)Z", "GetAppendNetStat_IIIHandler:Com.Tencent.MM.Sdk.Plugin.IMMPluginAPIInvoker, 001_ShareSDKCol")]
		bool AppendNetStat (int p0, int p1, int p2);

		/// <summary>
		/// "(Ljava/lang/String;)V" is one java.lang.String argument and a void return, so the
		/// managed side takes a string and returns nothing.
		/// </summary>
		[Register ("createMsgController", "(Ljava/lang/String;)V", "GetCreateMsgController_Ljava_lang_String_Handler:Com.Tencent.MM.Sdk.Plugin.IMMPluginAPIInvoker, 001_ShareSDKCol")]
		void CreateMsgController (string p0);

		/// <summary>
		/// Java tells the three createQRCodeController overloads apart only by their signatures.
		/// Each overload therefore has its own connector, its own cached callback delegate and its
		/// own cached method ID in the invoker.
		/// </summary>
		[Register ("createQRCodeController", "(Ljava/lang/String;)V", "GetCreateQRCodeController_Ljava_lang_String_Handler:Com.Tencent.MM.Sdk.Plugin.IMMPluginAPIInvoker, 001_ShareSDKCol")]
		void CreateQRCodeController (string p0);

		/// <summary>
		/// MMessage$CallBack is the JNI spelling of a type CallBack nested inside MMessage, which
		/// this binding exposes as MMessage.ICallBack.
		/// </summary>
		[Register ("createQRCodeController", "(Ljava/lang/String;Lcom/tencent/mm/sdk/channel/MMessage$CallBack;)V", "GetCreateQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Handler:Com.Tencent.MM.Sdk.Plugin.IMMPluginAPIInvoker, 001_ShareSDKCol")]
		void CreateQRCodeController (string p0, global::Com.Tencent.MM.Sdk.Channel.MMessage.ICallBack p1);

		/// <summary>
		/// This overload adds a trailing string after the callback; the JNI signature lists the
		/// arguments in the same order as the managed parameters.
		/// </summary>
		[Register ("createQRCodeController", "(Ljava/lang/String;Lcom/tencent/mm/sdk/channel/MMessage$CallBack;Ljava/lang/String;)V", "GetCreateQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_Handler:Com.Tencent.MM.Sdk.Plugin.IMMPluginAPIInvoker, 001_ShareSDKCol")]
		void CreateQRCodeController (string p0, global::Com.Tencent.MM.Sdk.Channel.MMessage.ICallBack p1, string p2);

		/// <summary>
		/// The return descriptor names the Java Profile class, so the object Java returns is
		/// wrapped as a managed Profile rather than handed back as a raw handle.
		/// </summary>
		[Register ("getCurrentProfile", "(Ljava/lang/String;)Lcom/tencent/mm/sdk/plugin/Profile;", "GetGetCurrentProfile_Ljava_lang_String_Handler:Com.Tencent.MM.Sdk.Plugin.IMMPluginAPIInvoker, 001_ShareSDKCol")]
		global::Com.Tencent.MM.Sdk.Plugin.Profile GetCurrentProfile (string p0);

		/// <summary>
		/// Both the argument and the result are java.lang.String, so strings are converted in each
		/// direction.
		/// </summary>
		[Register ("getPluginKey", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetPluginKey_Ljava_lang_String_Handler:Com.Tencent.MM.Sdk.Plugin.IMMPluginAPIInvoker, 001_ShareSDKCol")]
		string GetPluginKey (string p0);

		/// <summary>
		/// The boolean result crosses JNI as a Java boolean ("Z") and comes back as a C# bool.
		/// </summary>
		[Register ("installPlugin", "(Ljava/lang/String;)Z", "GetInstallPlugin_Ljava_lang_String_Handler:Com.Tencent.MM.Sdk.Plugin.IMMPluginAPIInvoker, 001_ShareSDKCol")]
		bool InstallPlugin (string p0);

		[Register ("isPluginInstalled", "(Ljava/lang/String;)Z", "GetIsPluginInstalled_Ljava_lang_String_Handler:Com.Tencent.MM.Sdk.Plugin.IMMPluginAPIInvoker, 001_ShareSDKCol")]
		bool IsPluginInstalled (string p0);

		[Register ("jumpToBindEmail", "(Ljava/lang/String;)V", "GetJumpToBindEmail_Ljava_lang_String_Handler:Com.Tencent.MM.Sdk.Plugin.IMMPluginAPIInvoker, 001_ShareSDKCol")]
		void JumpToBindEmail (string p0);

		[Register ("jumpToBindMobile", "(Ljava/lang/String;)V", "GetJumpToBindMobile_Ljava_lang_String_Handler:Com.Tencent.MM.Sdk.Plugin.IMMPluginAPIInvoker, 001_ShareSDKCol")]
		void JumpToBindMobile (string p0);

		[Register ("jumpToBindQQ", "(Ljava/lang/String;)V", "GetJumpToBindQQ_Ljava_lang_String_Handler:Com.Tencent.MM.Sdk.Plugin.IMMPluginAPIInvoker, 001_ShareSDKCol")]
		void JumpToBindQQ (string p0);

		/// <summary>
		/// Two String arguments, in order, then a void return.
		/// </summary>
		[Register ("jumpToChattingUI", "(Ljava/lang/String;Ljava/lang/String;)V", "GetJumpToChattingUI_Ljava_lang_String_Ljava_lang_String_Handler:Com.Tencent.MM.Sdk.Plugin.IMMPluginAPIInvoker, 001_ShareSDKCol")]
		void JumpToChattingUI (string p0, string p1);

		[Register ("jumpToSettingView", "(Ljava/lang/String;Ljava/lang/String;)V", "GetJumpToSettingView_Ljava_lang_String_Ljava_lang_String_Handler:Com.Tencent.MM.Sdk.Plugin.IMMPluginAPIInvoker, 001_ShareSDKCol")]
		void JumpToSettingView (string p0, string p1);

		/// <summary>
		/// The two strings are passed in the order shown, and a boolean comes back.
		/// </summary>
		[Register ("registerAutoMsg", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetRegisterAutoMsg_Ljava_lang_String_Ljava_lang_String_Handler:Com.Tencent.MM.Sdk.Plugin.IMMPluginAPIInvoker, 001_ShareSDKCol")]
		bool RegisterAutoMsg (string p0, string p1);

		[Register ("registerPattern", "(Ljava/lang/String;Lcom/tencent/mm/sdk/channel/MMessage$CallBack;Ljava/lang/String;)Z", "GetRegisterPattern_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_Handler:Com.Tencent.MM.Sdk.Plugin.IMMPluginAPIInvoker, 001_ShareSDKCol")]
		bool RegisterPattern (string p0, global::Com.Tencent.MM.Sdk.Channel.MMessage.ICallBack p1, string p2);

		[Register ("registerQRCodePattern", "(Ljava/lang/String;Lcom/tencent/mm/sdk/channel/MMessage$CallBack;Ljava/lang/String;)Z", "GetRegisterQRCodePattern_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_Handler:Com.Tencent.MM.Sdk.Plugin.IMMPluginAPIInvoker, 001_ShareSDKCol")]
		bool RegisterQRCodePattern (string p0, global::Com.Tencent.MM.Sdk.Channel.MMessage.ICallBack p1, string p2);

		/// <summary>
		/// "()V" means no arguments and no result, so no marshalling is needed beyond the call
		/// itself.
		/// </summary>
		[Register ("release", "()V", "GetReleaseHandler:Com.Tencent.MM.Sdk.Plugin.IMMPluginAPIInvoker, 001_ShareSDKCol")]
		void Release ();

		[Register ("sendMsgNotify", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;Ljava/lang/Class;)Z", "GetSendMsgNotify_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_Class_Handler:Com.Tencent.MM.Sdk.Plugin.IMMPluginAPIInvoker, 001_ShareSDKCol")]
		bool SendMsgNotify (string p0, string p1, int p2, string p3, global::Java.Lang.Class p4);

		/// <summary>
		/// Takes the same argument shape as registerAutoMsg.
		/// </summary>
		[Register ("unregisterAutoMsg", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetUnregisterAutoMsg_Ljava_lang_String_Ljava_lang_String_Handler:Com.Tencent.MM.Sdk.Plugin.IMMPluginAPIInvoker, 001_ShareSDKCol")]
		bool UnregisterAutoMsg (string p0, string p1);
	}


	/// <summary>
	/// Wraps an existing Java object that implements IMMPluginAPI so managed code can call it.
	/// DoNotGenerateAcw=true means no Java callable wrapper is produced for this type, because the
	/// Java side already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/tencent/mm/sdk/plugin/IMMPluginAPI", DoNotGenerateAcw=true)]
	internal class IMMPluginAPIInvoker : global::Java.Lang.Object, global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI {
		/// <summary>
		/// A global reference to the runtime class of the wrapped instance, not to the interface.
		/// This invoker owns it and frees it in Dispose. Every method ID lookup uses it, so IDs
		/// resolve against the concrete Java class.
		/// </summary>
		global::System.IntPtr class_ref;
		/// <summary>
		/// The interface class, looked up once when this type is first used and kept in a static
		/// field. Only Validate reads it, to check instances.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/tencent/mm/sdk/plugin/IMMPluginAPI");

		/// <summary>
		/// Hides the base GetObject with "new" so callers get a result typed as IMMPluginAPI.
		/// transfer states whether the returned wrapper takes over the reference held by handle.
		/// </summary>
		public new static global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so a handle whose object doesn't implement the
		/// interface is rejected before any wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// The exception message names the actual Java class of the instance, which shows what
			// was passed in its place.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance (handle), "com.tencent.mm.sdk.plugin.IMMPluginAPI"));
			return handle;
		}

		/// <summary>
		/// Releases the per-instance class reference before the base releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing the field makes a second Dispose skip the DeleteGlobalRef above, so the
			// reference is never deleted twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The handle is validated and then given to the base constructor, which applies the
		/// ownership rule in transfer.
		/// </summary>
		public IMMPluginAPIInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Reads Handle, the reference the base now holds, rather than the handle parameter.
			// Under a transferring ownership mode the parameter may already have been released.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// Local references last only until the current native frame returns. The class
			// reference is kept across calls, so it is promoted to a global reference.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// Once the global copy exists, the local class reference is no longer needed, and
			// dropping it keeps the local reference table from filling up.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Reports the per-instance class reference to the Java.Lang.Object base, which reads it
		/// whenever it needs this wrapper's Java class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		/// <summary>
		/// Pairs with ThresholdClass to tell the base which managed type the class reference
		/// belongs to.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (IMMPluginAPIInvoker); }
		}

		/// <summary>
		/// Holds the delegate built for the Java-to-managed appendNetStat entry. Because the field
		/// is static, the delegate is created once, reused for every request, and kept referenced
		/// for the life of the process.
		/// </summary>
		static Delegate cb_appendNetStat_III;
#pragma warning disable 0169
		/// <summary>
		/// This is the getter named in the connector of the interface's AppendNetStat. The runtime
		/// calls it when a managed class implementing IMMPluginAPI must expose appendNetStat to
		/// Java as a native method.
		/// </summary>
		static Delegate GetAppendNetStat_IIIHandler ()
		{
			// The cast fixes the native layout: the JNIEnv pointer, the Java "this" reference,
			// then the three ints, returning bool. JNINativeWrapper.CreateDelegate wraps
			// n_AppendNetStat_III so that it can be registered with Java.
			if (cb_appendNetStat_III == null)
				cb_appendNetStat_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, bool>) n_AppendNetStat_III);
			return cb_appendNetStat_III;
		}

		/// <summary>
		/// Entry point for a Java call on a managed implementer; it finds the managed object behind
		/// native__this and forwards the call.
		/// </summary>
		static bool n_AppendNetStat_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			// DoNotTransfer leaves ownership of native__this with the Java caller's frame, so the
			// wrapper will not delete that reference.
			global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Ints and the bool result pass across unchanged; no JNI references are created, so
			// nothing needs freeing.
			return __this.AppendNetStat (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// A per-instance cache for the method ID. It stays zero until the first call, and it
		/// belongs to one invoker because it is resolved against that invoker's class_ref.
		/// </summary>
		IntPtr id_appendNetStat_III;
		public unsafe bool AppendNetStat (int p0, int p1, int p2)
		{
			// Only the first call pays for GetMethodID; later calls reuse the stored ID.
			if (id_appendNetStat_III == IntPtr.Zero)
				id_appendNetStat_III = JNIEnv.GetMethodID (class_ref, "appendNetStat", "(III)Z");
			// Primitive values go straight into JValue, so, unlike the string-taking methods,
			// there is no local reference to release afterwards.
			return JNIEnv.CallBooleanMethod (Handle, id_appendNetStat_III, new JValue (p0), new JValue (p1), new JValue (p2));
		}

		/// <summary>
		/// The same cached-delegate pattern as cb_appendNetStat_III, for the one-string
		/// createMsgController.
		/// </summary>
		static Delegate cb_createMsgController_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCreateMsgController_Ljava_lang_String_Handler ()
		{
			if (cb_createMsgController_Ljava_lang_String_ == null)
				cb_createMsgController_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CreateMsgController_Ljava_lang_String_);
			return cb_createMsgController_Ljava_lang_String_;
		}

		/// <summary>
		/// The delegate type Action&lt;IntPtr, IntPtr, IntPtr&gt; matches this parameter list: env,
		/// this, and the string handle.
		/// </summary>
		static void n_CreateMsgController_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString copies the Java string into a managed string. DoNotTransfer leaves the
			// caller's reference in place, because it belongs to the caller's frame.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CreateMsgController (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached per instance and filled on first use, like every method ID field in this class.
		/// </summary>
		IntPtr id_createMsgController_Ljava_lang_String_;
		public unsafe void CreateMsgController (string p0)
		{
			if (id_createMsgController_Ljava_lang_String_ == IntPtr.Zero)
				id_createMsgController_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "createMsgController", "(Ljava/lang/String;)V");
			// NewString creates a JNI local reference to a fresh Java string, which Java reads
			// during the call below.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_createMsgController_Ljava_lang_String_, new JValue (native_p0));
			// Freed only after the call returns, because Java may still use the string until then.
			// Freeing it each time keeps repeated calls from piling up local references in a
			// long-lived native frame.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// The cached delegate for the one-string overload of createQRCodeController, separate from
		/// the other two overloads.
		/// </summary>
		static Delegate cb_createQRCodeController_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCreateQRCodeController_Ljava_lang_String_Handler ()
		{
			if (cb_createQRCodeController_Ljava_lang_String_ == null)
				cb_createQRCodeController_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CreateQRCodeController_Ljava_lang_String_);
			return cb_createQRCodeController_Ljava_lang_String_;
		}

		static void n_CreateQRCodeController_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CreateQRCodeController (p0);
		}
#pragma warning restore 0169

		IntPtr id_createQRCodeController_Ljava_lang_String_;
		/// <summary>
		/// Marshals exactly as CreateMsgController does, but resolves the createQRCodeController
		/// method whose signature takes a single String.
		/// </summary>
		public unsafe void CreateQRCodeController (string p0)
		{
			if (id_createQRCodeController_Ljava_lang_String_ == IntPtr.Zero)
				id_createQRCodeController_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "createQRCodeController", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_createQRCodeController_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// The cached delegate for the string-plus-callback overload.
		/// </summary>
		static Delegate cb_createQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_;
#pragma warning disable 0169
		static Delegate GetCreateQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Handler ()
		{
			if (cb_createQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_ == null)
				cb_createQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_);
			return cb_createQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_;
		}

		static void n_CreateQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The callback handle is wrapped as a managed ICallBack without taking ownership, so
			// the Java caller's reference stays valid.
			global::Com.Tencent.MM.Sdk.Channel.MMessage.ICallBack p1 = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Channel.MMessage.ICallBack> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.CreateQRCodeController (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// The ID for the string-plus-callback overload, looked up with its own full signature so
		/// it cannot resolve to another overload.
		/// </summary>
		IntPtr id_createQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_;
		public unsafe void CreateQRCodeController (string p0, global::Com.Tencent.MM.Sdk.Channel.MMessage.ICallBack p1)
		{
			if (id_createQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_ == IntPtr.Zero)
				id_createQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_ = JNIEnv.GetMethodID (class_ref, "createQRCodeController", "(Ljava/lang/String;Lcom/tencent/mm/sdk/channel/MMessage$CallBack;)V");
			// Only the string needs a new JNI reference. The callback already wraps a Java object,
			// and JValue takes its existing handle.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_createQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_, new JValue (native_p0), new JValue (p1));
			// Just native_p0 is deleted. p1's reference belongs to the ICallBack object and must
			// outlive this call.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// The cached delegate for the overload that takes string, callback, string.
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
		/// The arguments are rebuilt in signature order: string, callback, string. The two strings
		/// are copied and the callback is wrapped.
		/// </summary>
		static void n_CreateQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.MM.Sdk.Channel.MMessage.ICallBack p1 = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Channel.MMessage.ICallBack> (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.CreateQRCodeController (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// The ID for the three-argument createQRCodeController, resolved against that overload's
		/// own signature.
		/// </summary>
		IntPtr id_createQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_;
		public unsafe void CreateQRCodeController (string p0, global::Com.Tencent.MM.Sdk.Channel.MMessage.ICallBack p1, string p2)
		{
			if (id_createQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_ == IntPtr.Zero)
				id_createQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "createQRCodeController", "(Ljava/lang/String;Lcom/tencent/mm/sdk/channel/MMessage$CallBack;Ljava/lang/String;)V");
			// Two local string references are created before the call, one for each string
			// argument. The callback again reuses its own handle.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JNIEnv.CallVoidMethod (Handle, id_createQRCodeController_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_, new JValue (native_p0), new JValue (p1), new JValue (native_p2));
			// Both string references are freed after the call; the order of the two deletes has no
			// effect.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// The cached delegate for getCurrentProfile. Its Func type ends in IntPtr because the Java
		/// result is returned as an object reference.
		/// </summary>
		static Delegate cb_getCurrentProfile_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetCurrentProfile_Ljava_lang_String_Handler ()
		{
			if (cb_getCurrentProfile_Ljava_lang_String_ == null)
				cb_getCurrentProfile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetCurrentProfile_Ljava_lang_String_);
			return cb_getCurrentProfile_Ljava_lang_String_;
		}

		static IntPtr n_GetCurrentProfile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed Profile into a local reference that Java receives
			// as the method's return value, so it is not deleted here.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetCurrentProfile (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached on first use against class_ref, like the other IDs.
		/// </summary>
		IntPtr id_getCurrentProfile_Ljava_lang_String_;
		public unsafe global::Com.Tencent.MM.Sdk.Plugin.Profile GetCurrentProfile (string p0)
		{
			if (id_getCurrentProfile_Ljava_lang_String_ == IntPtr.Zero)
				id_getCurrentProfile_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getCurrentProfile", "(Ljava/lang/String;)Lcom/tencent/mm/sdk/plugin/Profile;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// CallObjectMethod returns a local reference. TransferLocalRef hands it to the Profile
			// wrapper, which takes ownership, so this method never deletes the result itself.
			global::Com.Tencent.MM.Sdk.Plugin.Profile __ret = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Plugin.Profile> (JNIEnv.CallObjectMethod  (Handle, id_getCurrentProfile_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// Only the argument string created above is freed; the result's reference now belongs
			// to the wrapper.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// The cached delegate for getPluginKey, which both takes and returns a string.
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
		/// The string crosses in both directions: the argument is copied in from Java, and the
		/// result is created as a new Java string going out.
		/// </summary>
		static IntPtr n_GetPluginKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// NewString gives a local reference that becomes the return value to Java; deleting it
			// here would hand Java a dead reference.
			IntPtr __ret = JNIEnv.NewString (__this.GetPluginKey (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The ID for getPluginKey, cached per instance.
		/// </summary>
		IntPtr id_getPluginKey_Ljava_lang_String_;
		public unsafe string GetPluginKey (string p0)
		{
			if (id_getPluginKey_Ljava_lang_String_ == IntPtr.Zero)
				id_getPluginKey_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getPluginKey", "(Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// TransferLocalRef makes GetString release the returned Java string's local reference
			// after copying it. Only native_p0 then needs an explicit delete.
			string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getPluginKey_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// The cached delegate for installPlugin; one string in, a bool out.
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
		/// Copies the argument from Java, runs the managed InstallPlugin, and returns its bool to
		/// Java.
		/// </summary>
		static bool n_InstallPlugin_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.InstallPlugin (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached on first call, like the other method IDs.
		/// </summary>
		IntPtr id_installPlugin_Ljava_lang_String_;
		public unsafe bool InstallPlugin (string p0)
		{
			if (id_installPlugin_Ljava_lang_String_ == IntPtr.Zero)
				id_installPlugin_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "installPlugin", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The result is captured before the argument string is freed, so the free cannot
			// disturb the value returned.
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_installPlugin_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// The cached delegate for isPluginInstalled; the same shape as installPlugin.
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
		/// Forwards to the managed IsPluginInstalled with the copied string and returns its answer
		/// to Java.
		/// </summary>
		static bool n_IsPluginInstalled_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsPluginInstalled (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The per-instance ID for isPluginInstalled.
		/// </summary>
		IntPtr id_isPluginInstalled_Ljava_lang_String_;
		public unsafe bool IsPluginInstalled (string p0)
		{
			if (id_isPluginInstalled_Ljava_lang_String_ == IntPtr.Zero)
				id_isPluginInstalled_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "isPluginInstalled", "(Ljava/lang/String;)Z");
			// A temporary Java string lives only for the duration of the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_isPluginInstalled_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// The cached delegate for jumpToBindEmail, a one-string void method.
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
		/// Copies the string and forwards it; void methods return nothing to Java.
		/// </summary>
		static void n_JumpToBindEmail_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.JumpToBindEmail (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The per-instance ID for jumpToBindEmail.
		/// </summary>
		IntPtr id_jumpToBindEmail_Ljava_lang_String_;
		public unsafe void JumpToBindEmail (string p0)
		{
			if (id_jumpToBindEmail_Ljava_lang_String_ == IntPtr.Zero)
				id_jumpToBindEmail_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "jumpToBindEmail", "(Ljava/lang/String;)V");
			// Follows the create-call-delete order used by all the one-string void methods here.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_jumpToBindEmail_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// The cached delegate for jumpToBindMobile, with the same shape as jumpToBindEmail.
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
		/// Wraps native__this and copies the string just as the other one-string entries do.
		/// </summary>
		static void n_JumpToBindMobile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.JumpToBindMobile (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The per-instance ID for jumpToBindMobile.
		/// </summary>
		IntPtr id_jumpToBindMobile_Ljava_lang_String_;
		public unsafe void JumpToBindMobile (string p0)
		{
			if (id_jumpToBindMobile_Ljava_lang_String_ == IntPtr.Zero)
				id_jumpToBindMobile_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "jumpToBindMobile", "(Ljava/lang/String;)V");
			// The string reference is freed right after the call returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_jumpToBindMobile_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// The cached delegate for jumpToBindQQ, another one-string void entry.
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
		/// Forwards the copied string to the managed JumpToBindQQ.
		/// </summary>
		static void n_JumpToBindQQ_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.JumpToBindQQ (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The per-instance ID for jumpToBindQQ.
		/// </summary>
		IntPtr id_jumpToBindQQ_Ljava_lang_String_;
		public unsafe void JumpToBindQQ (string p0)
		{
			if (id_jumpToBindQQ_Ljava_lang_String_ == IntPtr.Zero)
				id_jumpToBindQQ_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "jumpToBindQQ", "(Ljava/lang/String;)V");
			// A temporary local string is passed and then freed.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_jumpToBindQQ_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// The cached delegate for jumpToChattingUI; the Action type has two string handles after
		/// env and this.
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
		/// Both string handles are copied with DoNotTransfer, and p0 and p1 keep their order.
		/// </summary>
		static void n_JumpToChattingUI_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.JumpToChattingUI (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// The per-instance ID for the two-string jumpToChattingUI.
		/// </summary>
		IntPtr id_jumpToChattingUI_Ljava_lang_String_Ljava_lang_String_;
		public unsafe void JumpToChattingUI (string p0, string p1)
		{
			if (id_jumpToChattingUI_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_jumpToChattingUI_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "jumpToChattingUI", "(Ljava/lang/String;Ljava/lang/String;)V");
			// Two local references are created, one for each string, and both must be freed after
			// the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JNIEnv.CallVoidMethod (Handle, id_jumpToChattingUI_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
			// Each string created above is deleted once, so none leaks from the local reference
			// table.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// The cached delegate for jumpToSettingView, with the same two-string shape as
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
		/// Copies both strings from Java and forwards them.
		/// </summary>
		static void n_JumpToSettingView_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.JumpToSettingView (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// The per-instance ID for jumpToSettingView.
		/// </summary>
		IntPtr id_jumpToSettingView_Ljava_lang_String_Ljava_lang_String_;
		public unsafe void JumpToSettingView (string p0, string p1)
		{
			if (id_jumpToSettingView_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_jumpToSettingView_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "jumpToSettingView", "(Ljava/lang/String;Ljava/lang/String;)V");
			// Same two-string marshalling as JumpToChattingUI: create both, call, delete both.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JNIEnv.CallVoidMethod (Handle, id_jumpToSettingView_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// The cached delegate for registerAutoMsg; two strings in, a bool out.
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
		/// Rebuilds the two strings, calls the managed RegisterAutoMsg and passes its bool back to
		/// Java.
		/// </summary>
		static bool n_RegisterAutoMsg_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RegisterAutoMsg (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The per-instance ID for registerAutoMsg.
		/// </summary>
		IntPtr id_registerAutoMsg_Ljava_lang_String_Ljava_lang_String_;
		public unsafe bool RegisterAutoMsg (string p0, string p1)
		{
			if (id_registerAutoMsg_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_registerAutoMsg_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "registerAutoMsg", "(Ljava/lang/String;Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// The result is taken before either string reference is released.
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_registerAutoMsg_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		/// <summary>
		/// The cached delegate for registerPattern, whose arguments are string, callback, string.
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
		/// The callback arrives as a raw handle and is wrapped as ICallBack without taking
		/// ownership; the two strings are copied.
		/// </summary>
		static bool n_RegisterPattern_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.MM.Sdk.Channel.MMessage.ICallBack p1 = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Channel.MMessage.ICallBack> (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RegisterPattern (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The per-instance ID for registerPattern.
		/// </summary>
		IntPtr id_registerPattern_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_;
		public unsafe bool RegisterPattern (string p0, global::Com.Tencent.MM.Sdk.Channel.MMessage.ICallBack p1, string p2)
		{
			if (id_registerPattern_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_ == IntPtr.Zero)
				id_registerPattern_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "registerPattern", "(Ljava/lang/String;Lcom/tencent/mm/sdk/channel/MMessage$CallBack;Ljava/lang/String;)Z");
			// Only the two strings get new references. For example, a call with ("a", cb, "b")
			// creates native_p0 and native_p2 and deletes those two, while cb's handle is passed
			// as it is.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_registerPattern_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_, new JValue (native_p0), new JValue (p1), new JValue (native_p2));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}

		/// <summary>
		/// The cached delegate for registerQRCodePattern; the same argument shape as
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
		/// Mirrors the registerPattern entry, forwarding to RegisterQRCodePattern instead.
		/// </summary>
		static bool n_RegisterQRCodePattern_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.MM.Sdk.Channel.MMessage.ICallBack p1 = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Channel.MMessage.ICallBack> (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RegisterQRCodePattern (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The per-instance ID for registerQRCodePattern.
		/// </summary>
		IntPtr id_registerQRCodePattern_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_;
		public unsafe bool RegisterQRCodePattern (string p0, global::Com.Tencent.MM.Sdk.Channel.MMessage.ICallBack p1, string p2)
		{
			if (id_registerQRCodePattern_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_ == IntPtr.Zero)
				id_registerQRCodePattern_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "registerQRCodePattern", "(Ljava/lang/String;Lcom/tencent/mm/sdk/channel/MMessage$CallBack;Ljava/lang/String;)Z");
			// Two temporary strings bracket the call, and the callback's existing handle is passed
			// through.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_registerQRCodePattern_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_Ljava_lang_String_, new JValue (native_p0), new JValue (p1), new JValue (native_p2));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}

		/// <summary>
		/// The cached delegate for release; Action&lt;IntPtr, IntPtr&gt; carries just env and this.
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
		/// No arguments to convert; only the target object is looked up.
		/// </summary>
		static void n_Release (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Release ();
		}
#pragma warning restore 0169

		/// <summary>
		/// The per-instance ID for release.
		/// </summary>
		IntPtr id_release;
		public unsafe void Release ()
		{
			if (id_release == IntPtr.Zero)
				id_release = JNIEnv.GetMethodID (class_ref, "release", "()V");
			// With no arguments, the call needs only the handle and the cached ID.
			JNIEnv.CallVoidMethod (Handle, id_release);
		}

		/// <summary>
		/// The cached delegate for sendMsgNotify. Its Func type places the int p2 as a plain int
		/// between the string handles, matching the Java signature.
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
		/// The int p2 arrives as a value. The three strings are copied, and p4 is wrapped as a
		/// Java.Lang.Class without taking ownership.
		/// </summary>
		static bool n_SendMsgNotify_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, IntPtr native_p3, IntPtr native_p4)
		{
			global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class p4 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p4, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SendMsgNotify (p0, p1, p2, p3, p4);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The per-instance ID for sendMsgNotify.
		/// </summary>
		IntPtr id_sendMsgNotify_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_Class_;
		public unsafe bool SendMsgNotify (string p0, string p1, int p2, string p3, global::Java.Lang.Class p4)
		{
			if (id_sendMsgNotify_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_Class_ == IntPtr.Zero)
				id_sendMsgNotify_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "sendMsgNotify", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;Ljava/lang/Class;)Z");
			// Only the strings p0, p1 and p3 need new local references. p2 is a primitive, and p4
			// already wraps a Java object.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			// The JValue arguments follow the Java parameter order exactly, with p2 in the middle,
			// so reordering them would misalign the call.
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_sendMsgNotify_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_Class_, new JValue (native_p0), new JValue (native_p1), new JValue (p2), new JValue (native_p3), new JValue (p4));
			// The three string references are freed. p4's reference belongs to its Class object
			// and stays alive.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p3);
			return __ret;
		}

		/// <summary>
		/// The cached delegate for unregisterAutoMsg, with the same two-string, bool shape as
		/// registerAutoMsg.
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
		/// Copies both strings and returns the managed UnregisterAutoMsg result to Java.
		/// </summary>
		static bool n_UnregisterAutoMsg_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.UnregisterAutoMsg (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The per-instance ID for unregisterAutoMsg.
		/// </summary>
		IntPtr id_unregisterAutoMsg_Ljava_lang_String_Ljava_lang_String_;
		public unsafe bool UnregisterAutoMsg (string p0, string p1)
		{
			if (id_unregisterAutoMsg_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_unregisterAutoMsg_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "unregisterAutoMsg", "(Ljava/lang/String;Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// The result is captured first; both temporary strings are deleted afterwards.
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_unregisterAutoMsg_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}
	}
}
