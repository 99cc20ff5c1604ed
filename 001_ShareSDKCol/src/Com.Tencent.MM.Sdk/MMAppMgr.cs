/*
 * Exposes the static methods of a Java class as static .NET methods. On first use, each wrapper
 * looks up its static method ID and caches it in a field. It then calls through JNI with the
 * arguments packed as JValue values. Any returned local reference is wrapped as a managed object
 * that takes ownership of it. The class is sealed and its only constructor is internal and wraps
 * an existing handle, so outside code uses only the static members.
 */
using System;

using Android.Runtime;
using Java.Interop;

using Java.Lang;

namespace Com.Tencent.MM.Sdk {
	[global::Android.Runtime.Register ("com/tencent/mm/sdk/MMAppMgr", DoNotGenerateAcw=true)]
	public sealed partial class MMAppMgr : global::Java.Lang.Object {
		/// <summary>
		/// Class reference cache filled on the first read of class_ref; every static wrapper below
		/// resolves its method through it.
		/// </summary>
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tencent/mm/sdk/MMAppMgr", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MMAppMgr); }
		}

		/// <summary>
		/// Wraps an existing Java handle; transfer decides whether the wrapper takes ownership.
		/// </summary>
		internal MMAppMgr (IntPtr javaReference, JniHandleOwnership transfer) :
			base (javaReference, transfer)
		{
		}

		static IntPtr id_getPluginMgr_Landroid_content_Context_;
		[Register ("getPluginMgr", "(Landroid/content/Context;)Lcom/tencent/mm/sdk/plugin/IMMPluginAPI;", "")]
		public static unsafe global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI GetPluginMgr (global::Android.Content.Context p0)
		{
			// The method ID is looked up only on the first call and reused afterward.
			if (id_getPluginMgr_Landroid_content_Context_ == IntPtr.Zero)
				id_getPluginMgr_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getPluginMgr", "(Landroid/content/Context;)Lcom/tencent/mm/sdk/plugin/IMMPluginAPI;");
			// TransferLocalRef hands the returned local reference to the wrapper, which releases
			// it. The result is typed as the plugin interface.
			global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI __ret = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getPluginMgr_Landroid_content_Context_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_getSharedPreferences_Landroid_content_Context_I;
		[Register ("getSharedPreferences", "(Landroid/content/Context;I)Landroid/content/SharedPreferences;", "")]
		public static unsafe global::Android.Content.ISharedPreferences GetSharedPreferences (global::Android.Content.Context p0, int p1)
		{
			if (id_getSharedPreferences_Landroid_content_Context_I == IntPtr.Zero)
				id_getSharedPreferences_Landroid_content_Context_I = JNIEnv.GetStaticMethodID (class_ref, "getSharedPreferences", "(Landroid/content/Context;I)Landroid/content/SharedPreferences;");
			// p1 is passed through unchanged as a Java int alongside the context.
			global::Android.Content.ISharedPreferences __ret = global::Java.Lang.Object.GetObject<global::Android.Content.ISharedPreferences> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getSharedPreferences_Landroid_content_Context_I, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_activate_Z;
		/// <summary>
		/// <para>设置是否激活微信. </para>
		/// </summary>
		/// <remarks><para>设置是否激活微信. </para></remarks>
		[Register ("activate", "(Z)V", "")]
		public static unsafe void Activate (bool p0)
		{
			if (id_activate_Z == IntPtr.Zero)
				id_activate_Z = JNIEnv.GetStaticMethodID (class_ref, "activate", "(Z)V");
			// Nothing is returned, so there is no result reference to wrap.
			JNIEnv.CallStaticVoidMethod (class_ref, id_activate_Z, new JValue (p0));
		}
	}
}
