/*
 * Exposes a Java class's string constants and static methods to C# by forwarding each call through
 * JNI. Every method and property follows one pattern: get the Java class handle through class_ref,
 * look up and cache the static method ID on first use, turn string arguments into Java local
 * references, make the call, then release those references. Returned Java strings and objects
 * become managed values, and the conversion takes ownership of the returned local reference. The
 * instance members exist only so the runtime can wrap a Java object of this class, and no public
 * constructor is declared.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.MM.Sdk.Platformtools {
	/// <summary>
	/// DoNotGenerateAcw=true means no Java callable wrapper is produced for this type, so the Java
	/// class named here must already exist at run time.
	/// </summary>
	[global::Android.Runtime.Register ("com/tencent/mm/sdk/platformtools/LocaleUtil", DoNotGenerateAcw=true)]
	public sealed class LocaleUtil : global::Java.Lang.Object {

		/// <summary>
		/// Each constant is a C# const, so its value is copied into calling assemblies at build
		/// time. The Register name records the matching Java field, and changing a value here does
		/// not change the Java side.
		/// </summary>
		[Register ("ARABIC")]
		public const string Arabic = "ar";

		/// <summary>
		/// China, Hongkong and Taiwan join two parts with an underscore, unlike the two-letter
		/// values around them.
		/// </summary>
		[Register ("CHINA")]
		public const string China = "zh_CN";

		[Register ("ENGLISH")]
		public const string English = "en";

		[Register ("HEBREW")]
		public const string Hebrew = "iw";

		[Register ("HINDI")]
		public const string Hindi = "hi";

		[Register ("HONGKONG")]
		public const string Hongkong = "zh_HK";

		[Register ("INDONESIAN")]
		public const string Indonesian = "id";

		[Register ("ITALIAN")]
		public const string Italian = "it";

		[Register ("JAPANESE")]
		public const string Japanese = "ja";

		[Register ("KOREAN")]
		public const string Korean = "ko";

		[Register ("LANGUAGE_DEFAULT")]
		public const string LanguageDefault = "language_default";

		[Register ("LANGUAGE_KEY")]
		public const string LanguageKey = "language_key";

		[Register ("MALAY")]
		public const string Malay = "ms";

		[Register ("POLISH")]
		public const string Polish = "pl";

		[Register ("PORTUGUESE")]
		public const string Portuguese = "pt";

		[Register ("RUSSIAN")]
		public const string Russian = "ru";

		[Register ("SPANISH")]
		public const string Spanish = "es";

		[Register ("TAIWAN")]
		public const string Taiwan = "zh_TW";

		[Register ("THAI")]
		public const string Thai = "th";

		[Register ("TURKEY")]
		public const string Turkey = "tr";

		[Register ("VIETNAMESE")]
		public const string Vietnamese = "vi";

		/// <summary>
		/// Cached JNI class reference, zero until class_ref is first read.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass takes the field by ref, so the lookup runs once and later reads return
				// the stored handle.
				return JNIEnv.FindClass ("com/tencent/mm/sdk/platformtools/LocaleUtil", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the Java.Lang.Object base identify the Java class
		/// and managed type this binding belongs to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LocaleUtil); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java reference; transfer says whether this
		/// wrapper takes ownership of that reference.
		/// </summary>
		internal LocaleUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID cache, zero until the getter first runs.
		/// </summary>
		static IntPtr id_getApplicationLanguage;
		public static string ApplicationLanguage {
			[global::Android.Runtime.Register ("getApplicationLanguage", "()Ljava/lang/String;", "GetGetApplicationLanguageHandler")]
			get {
				// The method ID is looked up only while the cache is zero, so the string-based
				// lookup is paid once per process.
				if (id_getApplicationLanguage == IntPtr.Zero)
					id_getApplicationLanguage = JNIEnv.GetStaticMethodID (class_ref, "getApplicationLanguage", "()Ljava/lang/String;");
				// CallStaticObjectMethod returns a local reference. TransferLocalRef lets
				// GetString convert it and then delete it, so no reference is left behind per
				// call.
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getApplicationLanguage), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getCurrentCountryCode;
		public static string CurrentCountryCode {
			[global::Android.Runtime.Register ("getCurrentCountryCode", "()Ljava/lang/String;", "GetGetCurrentCountryCodeHandler")]
			get {
				if (id_getCurrentCountryCode == IntPtr.Zero)
					id_getCurrentCountryCode = JNIEnv.GetStaticMethodID (class_ref, "getCurrentCountryCode", "()Ljava/lang/String;");
				// Same pattern as ApplicationLanguage, but calls getCurrentCountryCode.
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getCurrentCountryCode), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_isLanguageSupported_Ljava_lang_String_;
		[global::Android.Runtime.Register ("isLanguageSupported", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool IsLanguageSupported (string p0)
		{
			if (id_isLanguageSupported_Ljava_lang_String_ == IntPtr.Zero)
				id_isLanguageSupported_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "isLanguageSupported", "(Ljava/lang/String;)Z");
			// p0 becomes a Java string local reference that the code frees itself once the call is
			// done.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isLanguageSupported_Ljava_lang_String_, new JValue (native_p0));
			// Deleted before returning, because the result is already a plain bool that does not
			// depend on the reference.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static IntPtr id_loadApplicationLanguage_Landroid_content_SharedPreferences_Landroid_content_Context_;
		[global::Android.Runtime.Register ("loadApplicationLanguage", "(Landroid/content/SharedPreferences;Landroid/content/Context;)Ljava/lang/String;", "")]
		public static unsafe string LoadApplicationLanguage (global::Android.Content.ISharedPreferences p0, global::Android.Content.Context p1)
		{
			if (id_loadApplicationLanguage_Landroid_content_SharedPreferences_Landroid_content_Context_ == IntPtr.Zero)
				id_loadApplicationLanguage_Landroid_content_SharedPreferences_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "loadApplicationLanguage", "(Landroid/content/SharedPreferences;Landroid/content/Context;)Ljava/lang/String;");
			// p0 and p1 are already wrapped Java objects, so they go straight into JValue with no
			// local reference to free, unlike the string arguments elsewhere.
			string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_loadApplicationLanguage_Landroid_content_SharedPreferences_Landroid_content_Context_, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_loadApplicationLanguageSettings_Landroid_content_SharedPreferences_Landroid_content_Context_;
		[global::Android.Runtime.Register ("loadApplicationLanguageSettings", "(Landroid/content/SharedPreferences;Landroid/content/Context;)Ljava/lang/String;", "")]
		public static unsafe string LoadApplicationLanguageSettings (global::Android.Content.ISharedPreferences p0, global::Android.Content.Context p1)
		{
			if (id_loadApplicationLanguageSettings_Landroid_content_SharedPreferences_Landroid_content_Context_ == IntPtr.Zero)
				id_loadApplicationLanguageSettings_Landroid_content_SharedPreferences_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "loadApplicationLanguageSettings", "(Landroid/content/SharedPreferences;Landroid/content/Context;)Ljava/lang/String;");
			// Mirrors LoadApplicationLanguage with the same argument types, but calls
			// loadApplicationLanguageSettings; the returned Java string is again taken over by
			// GetString.
			string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_loadApplicationLanguageSettings_Landroid_content_SharedPreferences_Landroid_content_Context_, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_saveApplicationLanguage_Landroid_content_SharedPreferences_Landroid_content_Context_Ljava_lang_String_;
		[global::Android.Runtime.Register ("saveApplicationLanguage", "(Landroid/content/SharedPreferences;Landroid/content/Context;Ljava/lang/String;)V", "")]
		public static unsafe void SaveApplicationLanguage (global::Android.Content.ISharedPreferences p0, global::Android.Content.Context p1, string p2)
		{
			if (id_saveApplicationLanguage_Landroid_content_SharedPreferences_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
				id_saveApplicationLanguage_Landroid_content_SharedPreferences_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "saveApplicationLanguage", "(Landroid/content/SharedPreferences;Landroid/content/Context;Ljava/lang/String;)V");
			// Only p2 needs conversion; the two object arguments are passed as their existing
			// handles.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_saveApplicationLanguage_Landroid_content_SharedPreferences_Landroid_content_Context_Ljava_lang_String_, new JValue (p0), new JValue (p1), new JValue (native_p2));
			// Released after the void call returns, since nothing from the call refers back to it.
			JNIEnv.DeleteLocalRef (native_p2);
		}

		static IntPtr id_transLanguageToLocale_Ljava_lang_String_;
		[global::Android.Runtime.Register ("transLanguageToLocale", "(Ljava/lang/String;)Ljava/util/Locale;", "")]
		public static unsafe global::Java.Util.Locale TransLanguageToLocale (string p0)
		{
			if (id_transLanguageToLocale_Ljava_lang_String_ == IntPtr.Zero)
				id_transLanguageToLocale_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "transLanguageToLocale", "(Ljava/lang/String;)Ljava/util/Locale;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// GetObject wraps the returned Locale and takes over its local reference, while
			// native_p0 is deleted on the next line because the call is finished with it.
			global::Java.Util.Locale __ret = global::Java.Lang.Object.GetObject<global::Java.Util.Locale> (JNIEnv.CallStaticObjectMethod  (class_ref, id_transLanguageToLocale_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static IntPtr id_updateApplicationResourceLocale_Landroid_content_Context_Ljava_util_Locale_;
		[global::Android.Runtime.Register ("updateApplicationResourceLocale", "(Landroid/content/Context;Ljava/util/Locale;)V", "")]
		public static unsafe void UpdateApplicationResourceLocale (global::Android.Content.Context p0, global::Java.Util.Locale p1)
		{
			if (id_updateApplicationResourceLocale_Landroid_content_Context_Ljava_util_Locale_ == IntPtr.Zero)
				id_updateApplicationResourceLocale_Landroid_content_Context_Ljava_util_Locale_ = JNIEnv.GetStaticMethodID (class_ref, "updateApplicationResourceLocale", "(Landroid/content/Context;Ljava/util/Locale;)V");
			// Both arguments are existing wrappers, so there is nothing to release after this
			// call.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_updateApplicationResourceLocale_Landroid_content_Context_Ljava_util_Locale_, new JValue (p0), new JValue (p1));
		}

	}
}
