/*
 * Mirrors a Java constants class as C# compile-time values: intent action and permission strings,
 * auth parameter names, command numbers, bundle keys and flags, grouped by topic into nested
 * holders. The outer class wraps its Java class through JNI, with a cached class handle and a
 * default constructor that builds the Java peer. The nested holders are plain abstract C# classes
 * that carry constants and nothing else. Because every value is a const, callers copy it into
 * their own assembly at build time, so a changed value reaches them only after they are rebuilt.
 */
using System;
using Android.Runtime;

namespace Com.Jalvabex.Talnenex.Sdk.Constant
{
	[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/constant/WBConstants", DoNotGenerateAcw=true)]
	public partial class WBConstants : global::Java.Lang.Object
	{
		/// <summary>
		/// Filled by JNIEnv.FindClass on the first read of class_ref and reused afterwards, so the
		/// lookup by class name is not repeated.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/jalvabex/talnenex/sdk/constant/WBConstants", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (WBConstants); }
		}

		static IntPtr id_ctor;
		protected WBConstants (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public WBConstants ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object already backs this instance, so construction
			// stops here and no second peer is made.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java peer comes from the runtime type's own ()V
			// constructor rather than from this class's cached id_ctor.
			if (GetType () != typeof (WBConstants)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// The constructor ID is cached on first use; StartCreateInstance allocates the object
			// and FinishCreateInstance then runs its constructor, so the two calls must stay in
			// this order.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Android compares intent actions as whole strings, so each value must match the Java
		/// field it mirrors character for character.
		/// </summary>
		[global::Android.Runtime.Register ("ACTION_TALNENEX_REGISTER")]
		public const string ActionTalnenexRegister = "com.jalvabex.talnenex.sdk.Intent.ACTION_TALNENEX_REGISTER";

		[global::Android.Runtime.Register ("ACTION_TALNENEX_RESPONSE")]
		public const string ActionTalnenexResponse = "com.jalvabex.talnenex.sdk.Intent.ACTION_TALNENEX_RESPONSE";

		/// <summary>
		/// Despite the ACTION_ prefix in its Java name, the value is a permission name and not an
		/// intent action.
		/// </summary>
		[global::Android.Runtime.Register ("ACTION_TALNENEX_SDK_PERMISSION")]
		public const string ActionTalnenexSdkPermission = "com.jalvabex.talnenex.permission.TALNENEX_SDK_PERMISSION";

		[global::Android.Runtime.Register ("ACTIVITY_REQ_SDK")]
		public const string ActivityReqSdk = "com.jalvabex.talnenex.sdk.action.ACTION_SDK_REQ_ACTIVITY";

		[global::Android.Runtime.Register ("ACTIVITY_RESP_SDK")]
		public const string ActivityRespSdk = "com.jalvabex.talnenex.sdk.action.ACTION_SDK_RESP_ACTIVITY";

		[global::Android.Runtime.Register ("ACTIVITY_TALNENEX")]
		public const string ActivityTalnenex = "com.jalvabex.talnenex.sdk.action.ACTION_TALNENEX_ACTIVITY";

		[global::Android.Runtime.Register ("ACTIVITY_TALNENEX_PAY")]
		public const string ActivityTalnenexPay = "com.jalvabex.talnenex.sdk.action.ACTION_TALNENEX_PAY_ACTIVITY";

		[global::Android.Runtime.Register ("ACTIVITY_TALNENEX_PAY_REQ")]
		public const string ActivityTalnenexPayReq = "com.jalvabex.talnenex.sdk.action.ACTION_SDK_REQ_PAY_ACTIVITY";

		/// <summary>
		/// Aid and AuthParamsAid hold the same text, as do AuthParamsKeyHash and SsoKeyHash, and
		/// AuthParamsPackageName and SsoPackageName. Either name in a pair yields the same key.
		/// </summary>
		[global::Android.Runtime.Register ("AID")]
		public const string Aid = "aid";

		[global::Android.Runtime.Register ("AUTH_ACCESS_TOKEN")]
		public const string AuthAccessToken = "access_token";

		[global::Android.Runtime.Register ("AUTH_PARAMS_AID")]
		public const string AuthParamsAid = "aid";

		[global::Android.Runtime.Register ("AUTH_PARAMS_CLIENT_ID")]
		public const string AuthParamsClientId = "client_id";

		[global::Android.Runtime.Register ("AUTH_PARAMS_CLIENT_SECRET")]
		public const string AuthParamsClientSecret = "client_secret";

		[global::Android.Runtime.Register ("AUTH_PARAMS_CODE")]
		public const string AuthParamsCode = "code";

		[global::Android.Runtime.Register ("AUTH_PARAMS_DISPLAY")]
		public const string AuthParamsDisplay = "display";

		[global::Android.Runtime.Register ("AUTH_PARAMS_GRANT_TYPE")]
		public const string AuthParamsGrantType = "grant_type";

		[global::Android.Runtime.Register ("AUTH_PARAMS_KEY_HASH")]
		public const string AuthParamsKeyHash = "key_hash";

		[global::Android.Runtime.Register ("AUTH_PARAMS_PACKAGE_NAME")]
		public const string AuthParamsPackageName = "packagename";

		/// <summary>
		/// Not interchangeable with SsoRedirectUrl: this key is snake_case redirect_uri, while the
		/// SSO key is camel-case redirectUri.
		/// </summary>
		[global::Android.Runtime.Register ("AUTH_PARAMS_REDIRECT_URL")]
		public const string AuthParamsRedirectUrl = "redirect_uri";

		[global::Android.Runtime.Register ("AUTH_PARAMS_RESPONSE_TYPE")]
		public const string AuthParamsResponseType = "response_type";

		[global::Android.Runtime.Register ("AUTH_PARAMS_SCOPE")]
		public const string AuthParamsScope = "scope";

		[global::Android.Runtime.Register ("AUTH_PARAMS_VERSION")]
		public const string AuthParamsVersion = "version";

		/// <summary>
		/// The four command numbers are distinct: CommandToTalnenex is 1, CommandFromTalnenex 2,
		/// CommandSso 3 and CommandPay 4.
		/// </summary>
		[global::Android.Runtime.Register ("COMMAND_FROM_TALNENEX")]
		public const int CommandFromTalnenex = 2;

		[global::Android.Runtime.Register ("COMMAND_PAY")]
		public const int CommandPay = 4;

		[global::Android.Runtime.Register ("COMMAND_SSO")]
		public const int CommandSso = 3;

		[global::Android.Runtime.Register ("COMMAND_TO_TALNENEX")]
		public const int CommandToTalnenex = 1;

		/// <summary>
		/// Like Sign, Tran and the keys in the nested holders, this key starts with _talnenex_,
		/// which keeps it apart from the plain auth parameter names above.
		/// </summary>
		[global::Android.Runtime.Register ("COMMAND_TYPE_KEY")]
		public const string CommandTypeKey = "_talnenex_command_type";

		[global::Android.Runtime.Register ("SDK_ACTIVITY_FOR_RESULT_CODE")]
		public const int SdkActivityForResultCode = 765;

		[global::Android.Runtime.Register ("SIGN")]
		public const string Sign = "_talnenex_sign";

		[global::Android.Runtime.Register ("SSO_APP_KEY")]
		public const string SsoAppKey = "appKey";

		[global::Android.Runtime.Register ("SSO_KEY_HASH")]
		public const string SsoKeyHash = "key_hash";

		[global::Android.Runtime.Register ("SSO_PACKAGE_NAME")]
		public const string SsoPackageName = "packagename";

		[global::Android.Runtime.Register ("SSO_REDIRECT_URL")]
		public const string SsoRedirectUrl = "redirectUri";

		[global::Android.Runtime.Register ("SSO_USER_SCOPE")]
		public const string SsoUserScope = "scope";

		[global::Android.Runtime.Register ("TRAN")]
		public const string Tran = "_talnenex_transaction";

		[global::Android.Runtime.Register ("TALNENEX_DOWNLOAD_URL")]
		public const string TalnenexDownloadUrl = "http://app.jalvabex.cn/appdetail.php?appID=84560";

		[global::Android.Runtime.Register ("TALNENEX_FLAG_SDK")]
		public const int TalnenexFlagSdk = 538116905;

		/// <summary>
		/// Kept as a string so the leading zeros survive; stored as an int, they would be lost.
		/// </summary>
		[global::Android.Runtime.Register ("TALNENEX_SDK_VERSION_CODE")]
		public const string TalnenexSdkVersionCode = "0030105000";

		[global::Android.Runtime.Register ("TALNENEX_SIGN")]
		public const string TalnenexSign = "18da2bf10352443a00a5e046d9fca6bd";

		/// <java-name>com/jalvabex/talnenex/sdk/constant/WBConstants$Base</java-name>
		[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/constant/WBConstants$Base")]
		public abstract class Base
		{
			/// <summary>
			/// The internal constructor stops code outside this assembly from subclassing, and
			/// abstract stops instantiation, so the class serves only as a scope for its constants.
			/// The other nested holders follow the same pattern.
			/// </summary>
			internal Base ()
			{
			}

			[global::Android.Runtime.Register ("APP_KEY")]
			public const string AppKey = "_talnenex_appKey";

			[global::Android.Runtime.Register ("APP_PKG")]
			public const string AppPkg = "_talnenex_appPackage";

			/// <summary>
			/// Base.SdkVer and Media.SdkVer share a C# name but hold different keys, so the
			/// enclosing holder must be written out.
			/// </summary>
			[global::Android.Runtime.Register ("SDK_VER")]
			public const string SdkVer = "_talnenex_sdkVersion";
		}

		/// <summary>
		/// Adds no members, and its only constructor is private, so it can never be instantiated.
		/// It exists so the old name still reaches Base's constants through inheritance; the other
		/// obsolete holders work the same way.
		/// </summary>
		[global::System.Obsolete ("Use the 'Base' type. This type will be removed in Mono for Android 5.0.")]
		public abstract class BaseConsts : global::Com.Jalvabex.Talnenex.Sdk.Constant.WBConstants.Base
		{
			private BaseConsts ()
			{
			}
		}

		/// <java-name>com/jalvabex/talnenex/sdk/constant/WBConstants$ErrorCode</java-name>
		[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/constant/WBConstants$ErrorCode")]
		public abstract class ErrorCode
		{
			internal ErrorCode ()
			{
			}

			/// <summary>
			/// Declared by name and not by value: success is 0 (ErrOk), cancel is 1 and failure is
			/// 2.
			/// </summary>
			[global::Android.Runtime.Register ("ERR_CANCEL")]
			public const int ErrCancel = 1;

			[global::Android.Runtime.Register ("ERR_FAIL")]
			public const int ErrFail = 2;

			[global::Android.Runtime.Register ("ERR_OK")]
			public const int ErrOk = 0;
		}

		[global::System.Obsolete ("Use the 'ErrorCode' type. This type will be removed in Mono for Android 5.0.")]
		public abstract class ErrorCodeConsts : global::Com.Jalvabex.Talnenex.Sdk.Constant.WBConstants.ErrorCode
		{
			private ErrorCodeConsts ()
			{
			}
		}

		/// <java-name>com/jalvabex/talnenex/sdk/constant/WBConstants$Media</java-name>
		[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/constant/WBConstants$Media")]
		public abstract class Media
		{
			internal Media ()
			{
			}

			/// <summary>
			/// Media keys share the _talnenex_object_ prefix and Msg keys share _talnenex_message_,
			/// so a media field key never equals a message field key.
			/// </summary>
			[global::Android.Runtime.Register ("DESC")]
			public const string Desc = "_talnenex_object_description";

			[global::Android.Runtime.Register ("SDK_VER")]
			public const string SdkVer = "_talnenex_object_sdkVer";

			[global::Android.Runtime.Register ("THUMB_DATA")]
			public const string ThumbData = "_talnenex_object_thumbdata";

			[global::Android.Runtime.Register ("TITLE")]
			public const string Title = "_talnenex_object_title";

			[global::Android.Runtime.Register ("URL")]
			public const string Url = "_talnenex_object_url";
		}

		[global::System.Obsolete ("Use the 'Media' type. This type will be removed in Mono for Android 5.0.")]
		public abstract class MediaConsts : global::Com.Jalvabex.Talnenex.Sdk.Constant.WBConstants.Media
		{
			private MediaConsts ()
			{
			}
		}

		/// <java-name>com/jalvabex/talnenex/sdk/constant/WBConstants$Msg</java-name>
		[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/constant/WBConstants$Msg")]
		public abstract class Msg
		{
			internal Msg ()
			{
			}

			/// <summary>
			/// Text, Image and Media each have a matching key with an _extra suffix.
			/// </summary>
			[global::Android.Runtime.Register ("IDENTIFY")]
			public const string Identify = "_talnenex_message_identify";

			[global::Android.Runtime.Register ("IMAGE")]
			public const string Image = "_talnenex_message_image";

			[global::Android.Runtime.Register ("IMAGE_EXTRA")]
			public const string ImageExtra = "_talnenex_message_image_extra";

			[global::Android.Runtime.Register ("MEDIA")]
			public const string Media = "_talnenex_message_media";

			[global::Android.Runtime.Register ("MEDIA_EXTRA")]
			public const string MediaExtra = "_talnenex_message_media_extra";

			[global::Android.Runtime.Register ("TEXT")]
			public const string Text = "_talnenex_message_text";

			[global::Android.Runtime.Register ("TEXT_EXTRA")]
			public const string TextExtra = "_talnenex_message_text_extra";
		}

		[global::System.Obsolete ("Use the 'Msg' type. This type will be removed in Mono for Android 5.0.")]
		public abstract class MsgConsts : global::Com.Jalvabex.Talnenex.Sdk.Constant.WBConstants.Msg
		{
			private MsgConsts ()
			{
			}
		}

		/// <java-name>com/jalvabex/talnenex/sdk/constant/WBConstants$Response</java-name>
		[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/constant/WBConstants$Response")]
		public abstract class Response
		{
			internal Response ()
			{
			}

			/// <summary>
			/// The two keys end in errcode and errstr, so Errmsg's stored text does not match its
			/// Java field name ERRMSG.
			/// </summary>
			[global::Android.Runtime.Register ("ERRCODE")]
			public const string Errcode = "_talnenex_resp_errcode";

			[global::Android.Runtime.Register ("ERRMSG")]
			public const string Errmsg = "_talnenex_resp_errstr";
		}

		[global::System.Obsolete ("Use the 'Response' type. This type will be removed in Mono for Android 5.0.")]
		public abstract class ResponseConsts : global::Com.Jalvabex.Talnenex.Sdk.Constant.WBConstants.Response
		{
			private ResponseConsts ()
			{
			}
		}

		/// <java-name>com/jalvabex/talnenex/sdk/constant/WBConstants$SDK</java-name>
		[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/constant/WBConstants$SDK")]
		public abstract class SDK
		{
			internal SDK ()
			{
			}

			/// <summary>
			/// This is the holder's only constant, and it is a bundle key string, not a number.
			/// </summary>
			[global::Android.Runtime.Register ("FLAG")]
			public const string Flag = "_talnenex_flag";
		}

		[global::System.Obsolete ("Use the 'SDK' type. This type will be removed in Mono for Android 5.0.")]
		public abstract class SDKConsts : global::Com.Jalvabex.Talnenex.Sdk.Constant.WBConstants.SDK
		{
			private SDKConsts ()
			{
			}
		}
	}
}
