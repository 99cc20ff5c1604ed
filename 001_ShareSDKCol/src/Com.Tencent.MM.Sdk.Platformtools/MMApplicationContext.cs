/*
 * Gives managed code static access to the Java MMApplicationContext: a Context property that can
 * be read and set, plus read-only DefaultPreferencePath and PackageName. Each accessor resolves
 * its static method ID once against the lazily found class_ref, calls Java through JNI, and turns
 * the returned reference into a managed object or string.
 */
using Android.Runtime;
using System;

namespace Com.Tencent.MM.Sdk.Platformtools
{
	[global::Android.Runtime.Register ("com/tencent/mm/sdk/platformtools/MMApplicationContext", DoNotGenerateAcw=true)]
	public sealed class MMApplicationContext : global::Java.Lang.Object {
		/// <summary>
		/// Filled by FindClass on the first use of class_ref.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tencent/mm/sdk/platformtools/MMApplicationContext", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MMApplicationContext); }
		}

		/// <summary>
		/// Internal, so the sealed class is only wrapped around existing handles and never
		/// constructed from managed code.
		/// </summary>
		internal MMApplicationContext (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_getContext;
		/// <summary>
		/// The getter and setter keep separate cached method IDs.
		/// </summary>
		static IntPtr id_setContext_Landroid_content_Context_;
		public static global::Android.Content.Context Context {
			[Register ("getContext", "()Landroid/content/Context;", "GetGetContextHandler")]
			get  {
				if (id_getContext == IntPtr.Zero)
					id_getContext = JNIEnv.GetStaticMethodID (class_ref, "getContext", "()Landroid/content/Context;");
				try {
					// TransferLocalRef lets the returned wrapper own the local reference from the
					// call. The result is typed as Context whatever concrete class Java returns.
					return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getContext), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setContext", "(Landroid/content/Context;)V", "GetSetContext_Landroid_content_Context_Handler")]
			set  {
				if (id_setContext_Landroid_content_Context_ == IntPtr.Zero)
					id_setContext_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "setContext", "(Landroid/content/Context;)V");
				// The value crosses as a JNI reference to its Java object.
				JValue[] __args = new JValue [1];
				__args [0] = new JValue (value);
				try {
					JNIEnv.CallStaticVoidMethod  (class_ref, id_setContext_Landroid_content_Context_, __args);
				} finally {
				}
			}
		}

		static IntPtr id_getDefaultPreferencePath;
		public static string DefaultPreferencePath {
			[Register ("getDefaultPreferencePath", "()Ljava/lang/String;", "GetGetDefaultPreferencePathHandler")]
			get  {
				if (id_getDefaultPreferencePath == IntPtr.Zero)
					id_getDefaultPreferencePath = JNIEnv.GetStaticMethodID (class_ref, "getDefaultPreferencePath", "()Ljava/lang/String;");
				try {
					// GetString copies the Java string into a managed string and, with
					// TransferLocalRef, frees the returned local reference.
					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getDefaultPreferencePath), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getPackageName;
		public static string PackageName {
			[Register ("getPackageName", "()Ljava/lang/String;", "GetGetPackageNameHandler")]
			get  {
				if (id_getPackageName == IntPtr.Zero)
					id_getPackageName = JNIEnv.GetStaticMethodID (class_ref, "getPackageName", "()Ljava/lang/String;");
				try {
					// Same conversion as DefaultPreferencePath.
					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getPackageName), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	}
}
