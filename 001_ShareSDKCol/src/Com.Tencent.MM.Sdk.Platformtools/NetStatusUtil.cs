/*
 * Exposes the Java class com.tencent.mm.sdk.platformtools.NetStatusUtil to C# through JNI. Integer
 * constants mirror the Java fields named in their Register attributes. Every static method
 * forwards its arguments to the Java static method of the registered name and signature, and
 * passes back the Java result, turning Java strings into .NET strings. Each method caches its JNI
 * method ID in its own static field on first call, using class_ref, which in turn resolves and
 * caches the Java class handle. No result is computed in C#, and since every method is static,
 * callers need no instance.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Tencent.MM.Sdk.Platformtools
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='NetStatusUtil']"
	[global::Android.Runtime.Register ("com/tencent/mm/sdk/platformtools/NetStatusUtil", DoNotGenerateAcw=true)]
	public class NetStatusUtil : global::Java.Lang.Object {

		/// <summary>
		/// Being C# const, these values are compiled into the calling code, and Register ties each
		/// one to the Java field it mirrors.
		/// </summary>
		[Register ("CMNET")]
		public const int Cmnet = (int) 6;

		[Register ("CMWAP")]
		public const int Cmwap = (int) 5;

		[Register ("CTNET")]
		public const int Ctnet = (int) 8;

		[Register ("CTWAP")]
		public const int Ctwap = (int) 7;

		[Register ("LTE")]
		public const int Lte = (int) 10;

		[Register ("MOBILE")]
		public const int Mobile = (int) 9;

		[Register ("NET_3G")]
		public const int Net3g = (int) 4;

		/// <summary>
		/// Wifi, Uninet, Uniwap, Wap3g, Net3g, Cmwap, Cmnet, Ctwap, Ctnet, Mobile and Lte take the
		/// distinct values 0 through 10, and NonNetwork sits apart at -1, so within that group each
		/// value identifies one constant.
		/// </summary>
		[Register ("NON_NETWORK")]
		public const int NonNetwork = (int) -1;

		/// <summary>
		/// NoSimOperator shares 0 with Wifi, PolicyNone and TbackgroundNotLimited, so a returned 0
		/// can't be told apart by value alone; compare it only against the group that belongs to
		/// the method that produced it.
		/// </summary>
		[Register ("NO_SIM_OPERATOR")]
		public const int NoSimOperator = (int) 0;

		[Register ("POLICY_NONE")]
		public const int PolicyNone = (int) 0;

		/// <summary>
		/// PolicyNone and PolicyRejectMeteredBackground take 0 and 1, the same values as Wifi and
		/// Uninet.
		/// </summary>
		[Register ("POLICY_REJECT_METERED_BACKGROUND")]
		public const int PolicyRejectMeteredBackground = (int) 1;

		/// <summary>
		/// The four Tbackground constants cover 0 through 3. TbackgroundProcessLimited (1) equals
		/// PolicyRejectMeteredBackground and Uninet, and TbackgroundWifiLimited (3) equals Wap3g.
		/// </summary>
		[Register ("TBACKGROUND_DATA_LIMITED")]
		public const int TbackgroundDataLimited = (int) 2;

		[Register ("TBACKGROUND_NOT_LIMITED")]
		public const int TbackgroundNotLimited = (int) 0;

		[Register ("TBACKGROUND_PROCESS_LIMITED")]
		public const int TbackgroundProcessLimited = (int) 1;

		[Register ("TBACKGROUND_WIFI_LIMITED")]
		public const int TbackgroundWifiLimited = (int) 3;

		[Register ("UNINET")]
		public const int Uninet = (int) 1;

		[Register ("UNIWAP")]
		public const int Uniwap = (int) 2;

		[Register ("WAP_3G")]
		public const int Wap3g = (int) 3;

		[Register ("WIFI")]
		public const int Wifi = (int) 0;

		/// <summary>
		/// Zero until class_ref is first read. JNIEnv.FindClass fills it through the ref argument,
		/// and later reads reuse the stored handle instead of searching for the class again.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every method ID lookup and every static call below goes through this property, so the
		/// Java class is resolved lazily on the first use of any member.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tencent/mm/sdk/platformtools/NetStatusUtil", ref java_class_handle);
			}
		}

		/// <summary>
		/// Holds the no-argument constructor ID. It is used only when the exact type NetStatusUtil
		/// is being built, because managed subclasses take the other path in the public
		/// constructor.
		/// </summary>
		static IntPtr id_ctor;

		/// <summary>
		/// Gives the Java.Lang.Object base the bound Java class. The base pairs it with
		/// ThresholdType to tell this exact type apart from managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (NetStatusUtil); }
		}

		/// <summary>
		/// Wraps an existing Java object reference instead of creating one. transfer tells the base
		/// how to treat that reference, and no Java call happens here.
		/// </summary>
		protected NetStatusUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='NetStatusUtil']/constructor[@name='NetStatusUtil' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public NetStatusUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle may already be set when the base has bound this object to an existing Java
			// instance, so construction stops here rather than creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java object is created from the subclass's own Java peer
			// type through its "()V" constructor, so the Java side is an instance of that subclass
			// and not a plain NetStatusUtil.
			if (GetType () != typeof (NetStatusUtil)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				// FinishCreateInstance runs the constructor on the object that StartCreateInstance
				// allocated. The handle must be set between the two calls, so this order must be
				// kept.
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// On the exact-type path, the constructor ID is looked up once and reused for every
			// later instance.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// TransferLocalRef lets SetHandle take over the JNI local reference returned by
			// StartCreateInstance, so the caller does not release it separately.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Each method has its own static ID field, named after the Java method and its parameter
		/// types. Overloads such as the two Is2G methods therefore keep separate IDs.
		/// </summary>
		static IntPtr id_checkFromXml_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='NetStatusUtil']/method[@name='checkFromXml' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("checkFromXml", "(I)Z", "")]
		public static unsafe bool CheckFromXml (int p0)
		{
			// The lookup uses the JNI signature (I)Z, meaning one int in and a boolean out. Name
			// and signature must match the Java method exactly, or the lookup fails.
			if (id_checkFromXml_I == IntPtr.Zero)
				id_checkFromXml_I = JNIEnv.GetStaticMethodID (class_ref, "checkFromXml", "(I)Z");
			// The int crosses to Java wrapped in a JValue, and the Java boolean returns as a C#
			// bool with no further check.
			return JNIEnv.CallStaticBooleanMethod  (class_ref, id_checkFromXml_I, new JValue (p0));
		}

		static IntPtr id_dumpNetStatus_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='NetStatusUtil']/method[@name='dumpNetStatus' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("dumpNetStatus", "(Landroid/content/Context;)V", "")]
		public static unsafe void DumpNetStatus (global::Android.Content.Context p0)
		{
			// The signature ends in V, so the Java method returns nothing and only its own effects
			// matter; no value comes back to the caller.
			if (id_dumpNetStatus_Landroid_content_Context_ == IntPtr.Zero)
				id_dumpNetStatus_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "dumpNetStatus", "(Landroid/content/Context;)V");
			JNIEnv.CallStaticVoidMethod (class_ref, id_dumpNetStatus_Landroid_content_Context_, new JValue (p0));
		}

		static IntPtr id_getBackgroundLimitType_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='NetStatusUtil']/method[@name='getBackgroundLimitType' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getBackgroundLimitType", "(Landroid/content/Context;)I", "")]
		public static unsafe int GetBackgroundLimitType (global::Android.Content.Context p0)
		{
			// If threads race on first use, the lookup just repeats and stores the same ID again,
			// because JNI gives one method ID per loaded class and method.
			if (id_getBackgroundLimitType_Landroid_content_Context_ == IntPtr.Zero)
				id_getBackgroundLimitType_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getBackgroundLimitType", "(Landroid/content/Context;)I");
			// The int is passed back as received; no mapping to the constants above happens in C#.
			int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_getBackgroundLimitType_Landroid_content_Context_, new JValue (p0));
			return __ret;
		}

		static IntPtr id_getISPCode_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='NetStatusUtil']/method[@name='getISPCode' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getISPCode", "(Landroid/content/Context;)I", "")]
		public static unsafe int GetISPCode (global::Android.Content.Context p0)
		{
			if (id_getISPCode_Landroid_content_Context_ == IntPtr.Zero)
				id_getISPCode_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getISPCode", "(Landroid/content/Context;)I");
			// The Context is sent to Java as its object reference, so the result depends on
			// whichever Context the caller supplies.
			int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_getISPCode_Landroid_content_Context_, new JValue (p0));
			return __ret;
		}

		static IntPtr id_getISPName_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='NetStatusUtil']/method[@name='getISPName' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getISPName", "(Landroid/content/Context;)Ljava/lang/String;", "")]
		public static unsafe string GetISPName (global::Android.Content.Context p0)
		{
			if (id_getISPName_Landroid_content_Context_ == IntPtr.Zero)
				id_getISPName_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getISPName", "(Landroid/content/Context;)Ljava/lang/String;");
			// CallStaticObjectMethod yields a JNI local reference to a Java string. GetString
			// copies it into a .NET string and, under TransferLocalRef, releases that local
			// reference, so nothing is left for the caller to free.
			string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getISPName_Landroid_content_Context_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_getNetType_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='NetStatusUtil']/method[@name='getNetType' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getNetType", "(Landroid/content/Context;)I", "")]
		public static unsafe int GetNetType (global::Android.Content.Context p0)
		{
			if (id_getNetType_Landroid_content_Context_ == IntPtr.Zero)
				id_getNetType_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getNetType", "(Landroid/content/Context;)I");
			// The result is a raw int that callers may compare against the constants above; this
			// method does no checking of its own.
			int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_getNetType_Landroid_content_Context_, new JValue (p0));
			return __ret;
		}

		static IntPtr id_getNetTypeString_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='NetStatusUtil']/method[@name='getNetTypeString' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getNetTypeString", "(Landroid/content/Context;)Ljava/lang/String;", "")]
		public static unsafe string GetNetTypeString (global::Android.Content.Context p0)
		{
			if (id_getNetTypeString_Landroid_content_Context_ == IntPtr.Zero)
				id_getNetTypeString_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getNetTypeString", "(Landroid/content/Context;)Ljava/lang/String;");
			// The string result uses the same conversion as GetISPName: the Java string is copied
			// and its local reference released in one step.
			string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getNetTypeString_Landroid_content_Context_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_getWifiSleeepPolicy_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='NetStatusUtil']/method[@name='getWifiSleeepPolicy' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getWifiSleeepPolicy", "(Landroid/content/Context;)I", "")]
		public static unsafe int GetWifiSleeepPolicy (global::Android.Content.Context p0)
		{
			// The name string given to GetStaticMethodID must match the Java method character for
			// character, and changing it here breaks the lookup at the first call.
			if (id_getWifiSleeepPolicy_Landroid_content_Context_ == IntPtr.Zero)
				id_getWifiSleeepPolicy_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getWifiSleeepPolicy", "(Landroid/content/Context;)I");
			int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_getWifiSleeepPolicy_Landroid_content_Context_, new JValue (p0));
			return __ret;
		}

		static IntPtr id_guessNetSpeed_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='NetStatusUtil']/method[@name='guessNetSpeed' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("guessNetSpeed", "(Landroid/content/Context;)I", "")]
		public static unsafe int GuessNetSpeed (global::Android.Content.Context p0)
		{
			if (id_guessNetSpeed_Landroid_content_Context_ == IntPtr.Zero)
				id_guessNetSpeed_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "guessNetSpeed", "(Landroid/content/Context;)I");
			// No range is enforced in C#; the Java int is returned directly.
			int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_guessNetSpeed_Landroid_content_Context_, new JValue (p0));
			return __ret;
		}

		static IntPtr id_is2G_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='NetStatusUtil']/method[@name='is2G' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("is2G", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool Is2G (global::Android.Content.Context p0)
		{
			// This overload and Is2G(int) are different Java methods. They differ only by the
			// signature string and are cached in separate fields.
			if (id_is2G_Landroid_content_Context_ == IntPtr.Zero)
				id_is2G_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "is2G", "(Landroid/content/Context;)Z");
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_is2G_Landroid_content_Context_, new JValue (p0));
			return __ret;
		}

		static IntPtr id_is2G_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='NetStatusUtil']/method[@name='is2G' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("is2G", "(I)Z", "")]
		public static unsafe bool Is2G (int p0)
		{
			if (id_is2G_I == IntPtr.Zero)
				id_is2G_I = JNIEnv.GetStaticMethodID (class_ref, "is2G", "(I)Z");
			// The int overload passes its argument through unchecked, so which values it accepts
			// is decided by the Java method.
			return JNIEnv.CallStaticBooleanMethod  (class_ref, id_is2G_I, new JValue (p0));
		}

		static IntPtr id_is3G_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='NetStatusUtil']/method[@name='is3G' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("is3G", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool Is3G (global::Android.Content.Context p0)
		{
			if (id_is3G_Landroid_content_Context_ == IntPtr.Zero)
				id_is3G_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "is3G", "(Landroid/content/Context;)Z");
			// The result is whatever the Java is3G method computes for the given Context.
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_is3G_Landroid_content_Context_, new JValue (p0));
			return __ret;
		}

		static IntPtr id_is3G_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='NetStatusUtil']/method[@name='is3G' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("is3G", "(I)Z", "")]
		public static unsafe bool Is3G (int p0)
		{
			if (id_is3G_I == IntPtr.Zero)
				id_is3G_I = JNIEnv.GetStaticMethodID (class_ref, "is3G", "(I)Z");
			// As with Is2G(int), the caller's int goes straight to Java with no validation here.
			return JNIEnv.CallStaticBooleanMethod  (class_ref, id_is3G_I, new JValue (p0));
		}

		static IntPtr id_is4G_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='NetStatusUtil']/method[@name='is4G' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("is4G", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool Is4G (global::Android.Content.Context p0)
		{
			if (id_is4G_Landroid_content_Context_ == IntPtr.Zero)
				id_is4G_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "is4G", "(Landroid/content/Context;)Z");
			// Follows the same Context-in, boolean-out pattern as Is2G and Is3G, with its own
			// cached ID.
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_is4G_Landroid_content_Context_, new JValue (p0));
			return __ret;
		}

		static IntPtr id_is4G_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='NetStatusUtil']/method[@name='is4G' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("is4G", "(I)Z", "")]
		public static unsafe bool Is4G (int p0)
		{
			if (id_is4G_I == IntPtr.Zero)
				id_is4G_I = JNIEnv.GetStaticMethodID (class_ref, "is4G", "(I)Z");
			// Uses the int overload of is4G, found through the (I)Z signature.
			return JNIEnv.CallStaticBooleanMethod  (class_ref, id_is4G_I, new JValue (p0));
		}

		static IntPtr id_isConnected_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='NetStatusUtil']/method[@name='isConnected' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("isConnected", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool IsConnected (global::Android.Content.Context p0)
		{
			if (id_isConnected_Landroid_content_Context_ == IntPtr.Zero)
				id_isConnected_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "isConnected", "(Landroid/content/Context;)Z");
			// The boolean comes straight from the Java isConnected method; nothing is cached
			// between calls except the method ID.
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isConnected_Landroid_content_Context_, new JValue (p0));
			return __ret;
		}

		static IntPtr id_isImmediatelyDestroyActivities_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='NetStatusUtil']/method[@name='isImmediatelyDestroyActivities' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("isImmediatelyDestroyActivities", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool IsImmediatelyDestroyActivities (global::Android.Content.Context p0)
		{
			if (id_isImmediatelyDestroyActivities_Landroid_content_Context_ == IntPtr.Zero)
				id_isImmediatelyDestroyActivities_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "isImmediatelyDestroyActivities", "(Landroid/content/Context;)Z");
			// Uses the same Context-in, boolean-out call as IsConnected. Only the method name and
			// its cached ID differ.
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isImmediatelyDestroyActivities_Landroid_content_Context_, new JValue (p0));
			return __ret;
		}

		static IntPtr id_isLimited_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='NetStatusUtil']/method[@name='isLimited' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isLimited", "(I)Z", "")]
		public static unsafe bool IsLimited (int p0)
		{
			// IsLimited has only an int overload here, so the Java method receives the int alone.
			if (id_isLimited_I == IntPtr.Zero)
				id_isLimited_I = JNIEnv.GetStaticMethodID (class_ref, "isLimited", "(I)Z");
			return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isLimited_I, new JValue (p0));
		}

		static IntPtr id_isMobile_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='NetStatusUtil']/method[@name='isMobile' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("isMobile", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool IsMobile (global::Android.Content.Context p0)
		{
			if (id_isMobile_Landroid_content_Context_ == IntPtr.Zero)
				id_isMobile_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "isMobile", "(Landroid/content/Context;)Z");
			// The Context overload of isMobile is looked up by its full signature, so it can't be
			// confused with IsMobile(int).
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isMobile_Landroid_content_Context_, new JValue (p0));
			return __ret;
		}

		static IntPtr id_isMobile_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='NetStatusUtil']/method[@name='isMobile' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isMobile", "(I)Z", "")]
		public static unsafe bool IsMobile (int p0)
		{
			if (id_isMobile_I == IntPtr.Zero)
				id_isMobile_I = JNIEnv.GetStaticMethodID (class_ref, "isMobile", "(I)Z");
			// The int overload forwards its argument unchanged, and the Java boolean is returned.
			return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isMobile_I, new JValue (p0));
		}

		static IntPtr id_isRestrictBacground_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='NetStatusUtil']/method[@name='isRestrictBacground' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("isRestrictBacground", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool IsRestrictBacground (global::Android.Content.Context p0)
		{
			// As with GetWifiSleeepPolicy, the lookup name must stay exactly as written to match
			// the Java method.
			if (id_isRestrictBacground_Landroid_content_Context_ == IntPtr.Zero)
				id_isRestrictBacground_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "isRestrictBacground", "(Landroid/content/Context;)Z");
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isRestrictBacground_Landroid_content_Context_, new JValue (p0));
			return __ret;
		}

		static IntPtr id_isWap_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='NetStatusUtil']/method[@name='isWap' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("isWap", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool IsWap (global::Android.Content.Context p0)
		{
			if (id_isWap_Landroid_content_Context_ == IntPtr.Zero)
				id_isWap_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "isWap", "(Landroid/content/Context;)Z");
			// The result for the given Context is returned unchanged from Java.
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isWap_Landroid_content_Context_, new JValue (p0));
			return __ret;
		}

		static IntPtr id_isWap_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='NetStatusUtil']/method[@name='isWap' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isWap", "(I)Z", "")]
		public static unsafe bool IsWap (int p0)
		{
			if (id_isWap_I == IntPtr.Zero)
				id_isWap_I = JNIEnv.GetStaticMethodID (class_ref, "isWap", "(I)Z");
			// The int overload of isWap is cached separately from the Context overload in
			// id_isWap_I.
			return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isWap_I, new JValue (p0));
		}

		static IntPtr id_isWifi_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='NetStatusUtil']/method[@name='isWifi' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("isWifi", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool IsWifi (global::Android.Content.Context p0)
		{
			if (id_isWifi_Landroid_content_Context_ == IntPtr.Zero)
				id_isWifi_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "isWifi", "(Landroid/content/Context;)Z");
			// The result for the given Context is returned unchanged from the Java isWifi method.
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isWifi_Landroid_content_Context_, new JValue (p0));
			return __ret;
		}

		static IntPtr id_isWifi_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='NetStatusUtil']/method[@name='isWifi' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isWifi", "(I)Z", "")]
		public static unsafe bool IsWifi (int p0)
		{
			if (id_isWifi_I == IntPtr.Zero)
				id_isWifi_I = JNIEnv.GetStaticMethodID (class_ref, "isWifi", "(I)Z");
			// The caller's int goes to Java as is, so any meaning it has for isWifi is decided
			// there.
			return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isWifi_I, new JValue (p0));
		}

		static IntPtr id_runRootCommand;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='NetStatusUtil']/method[@name='runRootCommand' and count(parameter)=0]"
		[Register ("runRootCommand", "()Z", "")]
		public static unsafe bool RunRootCommand ()
		{
			if (id_runRootCommand == IntPtr.Zero)
				id_runRootCommand = JNIEnv.GetStaticMethodID (class_ref, "runRootCommand", "()Z");
			// The signature ()Z takes no arguments, so the call passes only the class and the
			// cached ID, with no JValue.
			return JNIEnv.CallStaticBooleanMethod  (class_ref, id_runRootCommand);
		}

		static IntPtr id_startSettingItent_Landroid_content_Context_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='NetStatusUtil']/method[@name='startSettingItent' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
		[Register ("startSettingItent", "(Landroid/content/Context;I)V", "")]
		public static unsafe void StartSettingItent (global::Android.Content.Context p0, int p1)
		{
			// This is the only method here with two parameters, and its signature lists Context
			// before int.
			if (id_startSettingItent_Landroid_content_Context_I == IntPtr.Zero)
				id_startSettingItent_Landroid_content_Context_I = JNIEnv.GetStaticMethodID (class_ref, "startSettingItent", "(Landroid/content/Context;I)V");
			// The JValues must follow the signature order, Context then int; swapping them would
			// send mismatched arguments to the Java method.
			JNIEnv.CallStaticVoidMethod (class_ref, id_startSettingItent_Landroid_content_Context_I, new JValue (p0), new JValue (p1));
		}
	}
}
