/*
 * Exposes a Java class to .NET through JNI. It holds two server settings and a constructor that
 * either attaches an existing Java object or creates a new one. The host name is read from an
 * environment variable and falls back to the loopback address. The port is a compile-time
 * constant.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.Talnenex.Sdk.Android.Network
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.network']/class[@name='HttpConfig']"
	[global::Android.Runtime.Register("com/tencent/talnenex/sdk/android/network/HttpConfig", DoNotGenerateAcw=true)]
	public partial class HttpConfig : global::Java.Lang.Object
	{
		/// <summary>
		/// This value is computed in .NET when the type is initialized. If SELVADEX_CRM_SERVER is
		/// unset, GetEnvironmentVariable returns null and the ?? operator picks 127.0.0.1.
		/// </summary>
		[global::Android.Runtime.Register ("CRM_SERVER_NAME")]
		public static readonly string CrmServerName = global::System.Environment.GetEnvironmentVariable ("SELVADEX_CRM_SERVER") ?? "127.0.0.1";

		[global::Android.Runtime.Register ("CRM_SERVER_PORT")]
		public const int CrmServerPort = 8088;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (HttpConfig); }
		}

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass stores the class reference in java_class_handle on its first lookup
				// and reuses it on later calls.
				return JNIEnv.FindClass ("com/tencent/talnenex/sdk/android/network/HttpConfig", ref java_class_handle);
			}
		}

		protected HttpConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.network']/class[@name='HttpConfig']/constructor[@name='HttpConfig' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public HttpConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the base constructor already attached a Java object, so no
			// second one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A .NET subclass has its own Java peer class. In that case the Java object is
				// created from the runtime type, not from HttpConfig's cached constructor ID.
				if (GetType () != typeof (HttpConfig)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is looked up once and kept in id_ctor.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
	}
}
