/*
 * Lets managed code create and use instances of a Java message class through JNI: read and write
 * its two instance fields, call its no-argument constructor, and call its three static methods.
 * Each member looks up a JNI field or method ID the first time it is used and keeps it in a static
 * field. Every later call reuses that ID against the Java class that class_ref resolves. The
 * nested ReceiverHelper wraps a Java object built from an Intent. Its getters call into Java, and
 * its n_ callbacks with their handler factories let Java reach managed overrides of those getters.
 */
using System;
using System.Text;
using Android.Runtime;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Java.Interop;
using Com.Tencent.MM.Sdk.Plugin;
using Com.Tencent.MM.Sdk.Openapi;

namespace Com.Tencent.MM.Sdk.Plugin
{
	/// <summary>
	/// Binds this managed type to the Java class at that path; DoNotGenerateAcw=true means no Java
	/// callable wrapper is emitted for it, so the existing Java class is used as is.
	/// </summary>
	[Register ("com/tencent/mm/sdk/plugin/MMPluginMsg", DoNotGenerateAcw=true)]
	public class MMPluginMsg : Java.Lang.Object {
		/// <summary>
		/// Each Register name points at the Java static field of the same name. Because these are
		/// C# const values, callers compile the literal into their own code instead of reading Java
		/// at run time.
		/// </summary>
		[Register ("ACTION_AUTO_MSG")]
		public const 	string ActionAutoMsg = @"ACTION_AUTO_MSG";
		[Register ("RECV_MSG")]
		public const 	string RecvMsg = @"recv_msg";
		[Register ("RECV_PKG")]
		public const 	string RecvPkg = @"recv_pkg";
		[Register ("RECV_THUMB")]
		public const 	string RecvThumb = @"recv_thumb";
		[Register ("SEND_ERR_CODE")]
		public const 	string SendErrCode = @"send_err_code";
		[Register ("SEND_ERR_TYPE")]
		public const 	string SendErrType = @"send_err_type";
		[Register ("SEND_ID")]
		public const 	string SendId = @"send_id";
		[Register ("TYPE")]
		public const 	string Type = @"type";
		/// <summary>
		/// The two int codes tell message types apart: TypeSendRet is 1 and TypeRecvMsg is 2,
		/// paired with the Type key string.
		/// </summary>
		[Register ("TYPE_RECV_MSG")]
		public const 	int TypeRecvMsg = 2;
		[Register ("TYPE_SEND_RET")]
		public const 	int TypeSendRet = 1;


		[Register("content")]
		public string Content {
			get {
				// IntPtr.Zero means the field ID has not been looked up yet, so GetFieldID runs
				// once and later accesses skip it; "Ljava/lang/String;" is the JNI type signature
				// of a Java String field.
				if (id_content == IntPtr.Zero)
					id_content = JNIEnv.GetFieldID (class_ref, "content", "Ljava/lang/String;");
				// GetObjectField returns a JNI local reference, and TransferLocalRef on the next
				// line lets GetString free it after copying the text into a managed string.
				IntPtr __ret	= JNIEnv.GetObjectField (Handle, id_content);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);}
			set {
				if (id_content == IntPtr.Zero)
					id_content = JNIEnv.GetFieldID (class_ref, "content", "Ljava/lang/String;");
				// NewString makes a Java string as a local reference; SetField stores it in the
				// object, and DeleteLocalRef then drops only the local reference so local
				// references do not pile up when the setter is called in a loop.
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, id_content, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
		static IntPtr id_content;

		[Register("msgClientId")]
		public long MsgClientId {
			get {
				if (id_msgClientId == IntPtr.Zero)
					id_msgClientId = JNIEnv.GetFieldID (class_ref, "msgClientId", "J");
				return JNIEnv.GetLongField (Handle, id_msgClientId);}
			set {
				if (id_msgClientId == IntPtr.Zero)
					id_msgClientId = JNIEnv.GetFieldID (class_ref, "msgClientId", "J");
				JNIEnv.SetField (Handle, id_msgClientId, value);
			}
		}
		static IntPtr id_msgClientId;

		// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.sdk.plugin']/class[@name='MMPluginMsg']"
		internal static IntPtr java_class_handle;
		/// <summary>
		/// FindClass with ref stores the resolved class in java_class_handle, so the class is
		/// looked up on the first access and the cached handle is returned afterwards.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tencent/mm/sdk/plugin/MMPluginMsg", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this wrapper stands for, and they are used when deciding between virtual
		/// and nonvirtual calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override System.Type ThresholdType {
			get { return typeof (MMPluginMsg); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java object; transfer says whether
		/// the wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected MMPluginMsg (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.mm.sdk.plugin']/class[@name='MMPluginMsg']/constructor[@name='MMPluginMsg' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe MMPluginMsg () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached, for example when Java
			// created the object first, so no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;
			// A managed subclass must get an instance of its own Java callable wrapper type
			// instead of the base Java class, so Java-side overrides reach the subclass; the "()V"
			// signature selects the no-argument constructor.
			if (GetType () != typeof (MMPluginMsg)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
				return;
			}
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// StartCreateInstance allocates the Java object and SetHandle binds it to this wrapper
			// before FinishCreateInstance runs the Java constructor, so the managed peer already
			// exists while that constructor runs.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_WXAppExtentObjectToPluginMsg_Lcom_tencent_mm_sdk_openapi_WXAppExtendObject_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.plugin']/class[@name='MMPluginMsg']/method[@name='WXAppExtentObjectToPluginMsg' and count(parameter)=1 and parameter[1][@type='com.tencent.mm.sdk.openapi.WXAppExtendObject']]"
		[Register ("WXAppExtentObjectToPluginMsg", "(Lcom/tencent/mm/sdk/openapi/WXAppExtendObject;)Lcom/tencent/mm/sdk/plugin/MMPluginMsg;", "")]
		public unsafe static Com.Tencent.MM.Sdk.Plugin.MMPluginMsg WXAppExtentObjectToPluginMsg (Com.Tencent.MM.Sdk.Openapi.WXAppExtendObject p0)
		{
			// The static method ID is resolved once from the full JNI signature, which must match
			// the Java method exactly or the lookup fails.
			if (id_WXAppExtentObjectToPluginMsg_Lcom_tencent_mm_sdk_openapi_WXAppExtendObject_ == IntPtr.Zero)
				id_WXAppExtentObjectToPluginMsg_Lcom_tencent_mm_sdk_openapi_WXAppExtendObject_ = JNIEnv.GetStaticMethodID (class_ref, "WXAppExtentObjectToPluginMsg", "(Lcom/tencent/mm/sdk/openapi/WXAppExtendObject;)Lcom/tencent/mm/sdk/plugin/MMPluginMsg;");
			// new JValue(p0) passes p0's Java handle. GetObject wraps the returned local reference
			// with TransferLocalRef, so it returns an existing managed peer or a new wrapper and
			// the local reference is released.
			Com.Tencent.MM.Sdk.Plugin.MMPluginMsg __ret = Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Plugin.MMPluginMsg> (JNIEnv.CallStaticObjectMethod  (class_ref, id_WXAppExtentObjectToPluginMsg_Lcom_tencent_mm_sdk_openapi_WXAppExtendObject_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_pluginMsgToWXAppExtendObject_Lcom_tencent_mm_sdk_plugin_MMPluginMsg_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.plugin']/class[@name='MMPluginMsg']/method[@name='pluginMsgToWXAppExtendObject' and count(parameter)=1 and parameter[1][@type='com.tencent.mm.sdk.plugin.MMPluginMsg']]"
		[Register ("pluginMsgToWXAppExtendObject", "(Lcom/tencent/mm/sdk/plugin/MMPluginMsg;)Lcom/tencent/mm/sdk/openapi/WXAppExtendObject;", "")]
		public unsafe static Com.Tencent.MM.Sdk.Openapi.WXAppExtendObject PluginMsgToWXAppExtendObject (Com.Tencent.MM.Sdk.Plugin.MMPluginMsg p0)
		{
			if (id_pluginMsgToWXAppExtendObject_Lcom_tencent_mm_sdk_plugin_MMPluginMsg_ == IntPtr.Zero)
				id_pluginMsgToWXAppExtendObject_Lcom_tencent_mm_sdk_plugin_MMPluginMsg_ = JNIEnv.GetStaticMethodID (class_ref, "pluginMsgToWXAppExtendObject", "(Lcom/tencent/mm/sdk/plugin/MMPluginMsg;)Lcom/tencent/mm/sdk/openapi/WXAppExtendObject;");
			// Works like WXAppExtentObjectToPluginMsg but converts in the opposite direction, from
			// a message wrapper to a WXAppExtendObject, and the result is wrapped the same way.
			Com.Tencent.MM.Sdk.Openapi.WXAppExtendObject __ret = Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Openapi.WXAppExtendObject> (JNIEnv.CallStaticObjectMethod  (class_ref, id_pluginMsgToWXAppExtendObject_Lcom_tencent_mm_sdk_plugin_MMPluginMsg_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_sendMessage_Landroid_content_Context_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.plugin']/class[@name='MMPluginMsg']/method[@name='sendMessage' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("sendMessage", "(Landroid/content/Context;Ljava/lang/String;)J", "")]
		public unsafe static long SendMessage (Android.Content.Context p0, string p1)
		{
			if (id_sendMessage_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
				id_sendMessage_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "sendMessage", "(Landroid/content/Context;Ljava/lang/String;)J");
			// The managed string becomes a Java local reference only for the duration of the call;
			// after CallStaticLongMethod returns, the reference is deleted and the Java long
			// result is returned directly.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_sendMessage_Landroid_content_Context_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		/// <summary>
		/// Wraps the nested Java helper class, named with the $ inner-class form, so it needs its
		/// own class_ref and ID cache, separate from the outer class.
		/// </summary>
		[Register ("com/tencent/mm/sdk/plugin/MMPluginMsg$ReceiverHelper", DoNotGenerateAcw=true)]
		public class ReceiverHelper : Java.Lang.Object {
			// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.sdk.plugin']/class[@name='MMPluginMsg.ReceiverHelper']"
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/tencent/mm/sdk/plugin/MMPluginMsg$ReceiverHelper", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override System.Type ThresholdType {
				get { return typeof (MMPluginMsg.ReceiverHelper); }
			}

			protected ReceiverHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static IntPtr id_ctor_Landroid_content_Intent_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.mm.sdk.plugin']/class[@name='MMPluginMsg.ReceiverHelper']/constructor[@name='MMPluginMsg.ReceiverHelper' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
			[Register (".ctor", "(Landroid/content/Intent;)V", "")]
			public unsafe ReceiverHelper (Android.Content.Intent p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Uses the same three-way construction as the outer constructor, except that the
				// Intent argument goes to the Java constructor in every path.
				if (Handle != IntPtr.Zero)
					return;
				// The Intent is passed to both StartCreateInstance and FinishCreateInstance
				// because the second call is the one that runs the Java constructor with its
				// arguments.
				if (GetType () != typeof (MMPluginMsg.ReceiverHelper)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Intent;)V", new JValue (p0)), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Intent;)V", new JValue (p0));
					return;
				}
				if (id_ctor_Landroid_content_Intent_ == IntPtr.Zero)
					id_ctor_Landroid_content_Intent_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Intent;)V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Intent_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Intent_, new JValue (p0));
			}

			static Delegate cb_isRecvNew;
#pragma warning disable 0169
			/// <summary>
			/// This factory is named as the third argument of the Register attribute on IsRecvNew
			/// and supplies the native callback when a managed subclass overrides that property.
			/// The delegate is created once and cached, and JNINativeWrapper.CreateDelegate wraps
			/// it so managed exceptions are passed on to Java instead of crossing JNI directly.
			/// </summary>
			static Delegate GetIsRecvNewHandler ()
			{
				if (cb_isRecvNew == null)
					cb_isRecvNew = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsRecvNew);
				return cb_isRecvNew;
			}

			/// <summary>
			/// Java calls this for an overriding subclass: it looks up the managed peer for the
			/// Java this pointer with DoNotTransfer, because the reference belongs to the JNI
			/// caller, and returns the managed override's value.
			/// </summary>
			static bool n_IsRecvNew (IntPtr jnienv, IntPtr native__this)
			{
				Com.Tencent.MM.Sdk.Plugin.MMPluginMsg.ReceiverHelper __this = Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Plugin.MMPluginMsg.ReceiverHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsRecvNew;
			}
#pragma warning restore 0169

			static IntPtr id_isRecvNew;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.plugin']/class[@name='MMPluginMsg.ReceiverHelper']/method[@name='isRecvNew' and count(parameter)=0]"
			public virtual unsafe bool IsRecvNew {
				[Register ("isRecvNew", "()Z", "GetIsRecvNewHandler")]
				get {
					if (id_isRecvNew == IntPtr.Zero)
						id_isRecvNew = JNIEnv.GetMethodID (class_ref, "isRecvNew", "()Z");
					// When the runtime type is exactly ReceiverHelper, a virtual Java call is
					// used. For a subclass, the Java base method is called nonvirtually, because a
					// virtual call would dispatch back to n_IsRecvNew. A subclass that overrides
					// IsRecvNew and calls base.IsRecvNew would then loop forever. The nonvirtual
					// branch looks up its method ID on every call instead of caching it.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isRecvNew);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isRecvNew", "()Z"));
				}
			}

			static Delegate cb_isSendRet;
#pragma warning disable 0169
			/// <summary>
			/// Follows the same callback pattern as GetIsRecvNewHandler, applied to isSendRet.
			/// </summary>
			static Delegate GetIsSendRetHandler ()
			{
				if (cb_isSendRet == null)
					cb_isSendRet = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSendRet);
				return cb_isSendRet;
			}

			static bool n_IsSendRet (IntPtr jnienv, IntPtr native__this)
			{
				Com.Tencent.MM.Sdk.Plugin.MMPluginMsg.ReceiverHelper __this = Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Plugin.MMPluginMsg.ReceiverHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsSendRet;
			}
#pragma warning restore 0169

			static IntPtr id_isSendRet;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.plugin']/class[@name='MMPluginMsg.ReceiverHelper']/method[@name='isSendRet' and count(parameter)=0]"
			public virtual unsafe bool IsSendRet {
				[Register ("isSendRet", "()Z", "GetIsSendRetHandler")]
				get {
					if (id_isSendRet == IntPtr.Zero)
						id_isSendRet = JNIEnv.GetMethodID (class_ref, "isSendRet", "()Z");
					// Chooses between a virtual and a nonvirtual call by the same rule as
					// IsRecvNew, for the same reason.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isSendRet);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isSendRet", "()Z"));
				}
			}

			static Delegate cb_getMsgContent;
#pragma warning disable 0169
			static Delegate GetGetMsgContentHandler ()
			{
				if (cb_getMsgContent == null)
					cb_getMsgContent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMsgContent);
				return cb_getMsgContent;
			}

			/// <summary>
			/// The managed string is turned into a new Java local reference that is handed back to
			/// Java as the method's return value.
			/// </summary>
			static IntPtr n_GetMsgContent (IntPtr jnienv, IntPtr native__this)
			{
				Com.Tencent.MM.Sdk.Plugin.MMPluginMsg.ReceiverHelper __this = Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Plugin.MMPluginMsg.ReceiverHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.MsgContent);
			}
#pragma warning restore 0169

			static IntPtr id_getMsgContent;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.plugin']/class[@name='MMPluginMsg.ReceiverHelper']/method[@name='getMsgContent' and count(parameter)=0]"
			public virtual unsafe string MsgContent {
				[Register ("getMsgContent", "()Ljava/lang/String;", "GetGetMsgContentHandler")]
				get {
					if (id_getMsgContent == IntPtr.Zero)
						id_getMsgContent = JNIEnv.GetMethodID (class_ref, "getMsgContent", "()Ljava/lang/String;");
					// The returned Java string reference is converted to managed text and released
					// through TransferLocalRef.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getMsgContent), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMsgContent", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				}
			}

			static Delegate cb_getSendErrCode;
#pragma warning disable 0169
			static Delegate GetGetSendErrCodeHandler ()
			{
				if (cb_getSendErrCode == null)
					cb_getSendErrCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSendErrCode);
				return cb_getSendErrCode;
			}

			/// <summary>
			/// ToLocalJniHandle returns a local reference to the managed override's Integer so Java
			/// receives an object, not a bare int.
			/// </summary>
			static IntPtr n_GetSendErrCode (IntPtr jnienv, IntPtr native__this)
			{
				Com.Tencent.MM.Sdk.Plugin.MMPluginMsg.ReceiverHelper __this = Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Plugin.MMPluginMsg.ReceiverHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SendErrCode);
			}
#pragma warning restore 0169

			static IntPtr id_getSendErrCode;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.plugin']/class[@name='MMPluginMsg.ReceiverHelper']/method[@name='getSendErrCode' and count(parameter)=0]"
			public virtual unsafe Java.Lang.Integer SendErrCode {
				[Register ("getSendErrCode", "()Ljava/lang/Integer;", "GetGetSendErrCodeHandler")]
				get {
					if (id_getSendErrCode == IntPtr.Zero)
						id_getSendErrCode = JNIEnv.GetMethodID (class_ref, "getSendErrCode", "()Ljava/lang/Integer;");
					// The Java method returns a boxed java.lang.Integer, so this property gives
					// back a Java.Lang.Integer wrapper that callers must unbox themselves instead
					// of a C# int.
					if (GetType () == ThresholdType)
						return Java.Lang.Object.GetObject<Java.Lang.Integer> (JNIEnv.CallObjectMethod  (Handle, id_getSendErrCode), JniHandleOwnership.TransferLocalRef);
					else
						return Java.Lang.Object.GetObject<Java.Lang.Integer> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSendErrCode", "()Ljava/lang/Integer;")), JniHandleOwnership.TransferLocalRef);
				}
			}

			static Delegate cb_getSendErrType;
#pragma warning disable 0169
			static Delegate GetGetSendErrTypeHandler ()
			{
				if (cb_getSendErrType == null)
					cb_getSendErrType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSendErrType);
				return cb_getSendErrType;
			}

			static IntPtr n_GetSendErrType (IntPtr jnienv, IntPtr native__this)
			{
				Com.Tencent.MM.Sdk.Plugin.MMPluginMsg.ReceiverHelper __this = Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Plugin.MMPluginMsg.ReceiverHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Converts the managed override's Integer result into a local JNI reference for
				// the Java caller, the same way SendErrCode's callback does.
				return JNIEnv.ToLocalJniHandle (__this.SendErrType);
			}
#pragma warning restore 0169

			static IntPtr id_getSendErrType;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.plugin']/class[@name='MMPluginMsg.ReceiverHelper']/method[@name='getSendErrType' and count(parameter)=0]"
			public virtual unsafe Java.Lang.Integer SendErrType {
				[Register ("getSendErrType", "()Ljava/lang/Integer;", "GetGetSendErrTypeHandler")]
				get {
					if (id_getSendErrType == IntPtr.Zero)
						id_getSendErrType = JNIEnv.GetMethodID (class_ref, "getSendErrType", "()Ljava/lang/Integer;");
					// Wraps the returned Integer with TransferLocalRef, following the same virtual
					// or nonvirtual rule as the other getters.
					if (GetType () == ThresholdType)
						return Java.Lang.Object.GetObject<Java.Lang.Integer> (JNIEnv.CallObjectMethod  (Handle, id_getSendErrType), JniHandleOwnership.TransferLocalRef);
					else
						return Java.Lang.Object.GetObject<Java.Lang.Integer> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSendErrType", "()Ljava/lang/Integer;")), JniHandleOwnership.TransferLocalRef);
				}
			}

			static Delegate cb_getSendMsgId;
#pragma warning disable 0169
			static Delegate GetGetSendMsgIdHandler ()
			{
				if (cb_getSendMsgId == null)
					cb_getSendMsgId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSendMsgId);
				return cb_getSendMsgId;
			}

			/// <summary>
			/// Converts the managed override's Long result into a local JNI reference for Java, as
			/// the Integer callbacks do.
			/// </summary>
			static IntPtr n_GetSendMsgId (IntPtr jnienv, IntPtr native__this)
			{
				Com.Tencent.MM.Sdk.Plugin.MMPluginMsg.ReceiverHelper __this = Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Plugin.MMPluginMsg.ReceiverHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SendMsgId);
			}
#pragma warning restore 0169

			static IntPtr id_getSendMsgId;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.plugin']/class[@name='MMPluginMsg.ReceiverHelper']/method[@name='getSendMsgId' and count(parameter)=0]"
			public virtual unsafe Java.Lang.Long SendMsgId {
				[Register ("getSendMsgId", "()Ljava/lang/Long;", "GetGetSendMsgIdHandler")]
				get {
					if (id_getSendMsgId == IntPtr.Zero)
						id_getSendMsgId = JNIEnv.GetMethodID (class_ref, "getSendMsgId", "()Ljava/lang/Long;");
					// The message ID comes back as a boxed Java.Lang.Long wrapper, not a C# long.
					// This is unlike the outer class's MsgClientId field, which reads a primitive
					// "J" value directly.
					if (GetType () == ThresholdType)
						return Java.Lang.Object.GetObject<Java.Lang.Long> (JNIEnv.CallObjectMethod  (Handle, id_getSendMsgId), JniHandleOwnership.TransferLocalRef);
					else
						return Java.Lang.Object.GetObject<Java.Lang.Long> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSendMsgId", "()Ljava/lang/Long;")), JniHandleOwnership.TransferLocalRef);
				}
			}
		}
	}
}
