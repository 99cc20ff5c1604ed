/*
 * Exposes the integer auth error codes of a Java class to C# as compile-time constants, and wraps
 * that Java class through JNI so instances can be created. Each constant carries the lower-case
 * Java field name it mirrors. The class reference is found once and cached, and the default
 * constructor uses it to build the Java peer.
 */
using System;
using Android.Runtime;

namespace Com.Jalvabex.Talnenex.Sdk.Constant
{
	/// <summary>
	/// <para>Talnenex auth error code definition. Detail to see http://open.talnenex.com/wiki/Error_code#.E6.8E.88.E6.9D.83_.284xxxx.29</para>
	/// </summary>
	/// <java-name>com/jalvabex/talnenex/sdk/constant/WBAuthErrorCode</java-name>
	[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/constant/WBAuthErrorCode", DoNotGenerateAcw=true)]
	public partial class WBAuthErrorCode : global::Java.Lang.Object
	{
		/// <summary>
		/// Filled on the first read of class_ref by JNIEnv.FindClass; later reads reuse the stored
		/// handle instead of looking the class up by name again.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/jalvabex/talnenex/sdk/constant/WBAuthErrorCode", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and the managed type this wrapper
		/// binds, for use by the Java.Lang.Object base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (WBAuthErrorCode); }
		}

		static IntPtr id_ctor;
		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes ownership
		/// of that JNI reference.
		/// </summary>
		protected WBAuthErrorCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public WBAuthErrorCode ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass needs a Java peer of its own type, so the peer is built from the
			// runtime type's ()V constructor and not from this class's cached id_ctor.
			if (GetType () != typeof (WBAuthErrorCode)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// The method ID of the no-argument <init> is looked up on first use and kept in
			// id_ctor; the object is then allocated and its constructor run, in that order.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// The codes lie between 21322 and 21337 but are not contiguous: no constant here holds
		/// 21332 through 21336.
		/// </summary>
		[global::Android.Runtime.Register ("access_denied")]
		public const int AccessDenied = 21330;

		[global::Android.Runtime.Register ("appkey_permission_denied")]
		public const int AppkeyPermissionDenied = 21337;

		[global::Android.Runtime.Register ("expired_token")]
		public const int ExpiredToken = 21327;

		[global::Android.Runtime.Register ("invalid_client")]
		public const int InvalidClient = 21324;

		[global::Android.Runtime.Register ("invalid_grant")]
		public const int InvalidGrant = 21325;

		[global::Android.Runtime.Register ("invalid_request")]
		public const int InvalidRequest = 21323;

		[global::Android.Runtime.Register ("redirect_uri_mismatch")]
		public const int RedirectUriMismatch = 21322;

		[global::Android.Runtime.Register ("temporarily_unavailable")]
		public const int TemporarilyUnavailable = 21331;

		[global::Android.Runtime.Register ("unauthorized_client")]
		public const int UnauthorizedClient = 21326;

		[global::Android.Runtime.Register ("unsupported_grant_type")]
		public const int UnsupportedGrantType = 21328;

		[global::Android.Runtime.Register ("unsupported_response_type")]
		public const int UnsupportedResponseType = 21329;
	}
}
