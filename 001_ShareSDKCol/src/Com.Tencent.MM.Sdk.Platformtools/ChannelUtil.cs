using System;
using Android.Runtime;

namespace Com.Tencent.MM.Sdk.Platformtools {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='ChannelUtil']"
	[global::Android.Runtime.Register ("com/tencent/mm/sdk/platformtools/ChannelUtil", DoNotGenerateAcw=true)]
	public sealed class ChannelUtil : global::Java.Lang.Object {


		/// <summary>
		/// Caches the field ID for buildRev. Zero means it is not yet resolved, and the first get
		/// or set fills it in.
		/// </summary>
		static IntPtr buildRev_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='ChannelUtil']/field[@name='buildRev']"
		[Register ("buildRev")]
		public static int BuildRev {
			get {
				if (buildRev_jfieldId == IntPtr.Zero)
					buildRev_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "buildRev", "I");
				// Reads the Java value on every access, so a change made by Java code shows up on
				// the next get.
				return JNIEnv.GetStaticIntField (class_ref, buildRev_jfieldId);
			}
			set {
				if (buildRev_jfieldId == IntPtr.Zero)
					buildRev_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "buildRev", "I");
				// Writes straight into the Java static field, and no managed copy is kept.
				JNIEnv.SetStaticField (class_ref, buildRev_jfieldId, value);
			}
		}

		static IntPtr channelId_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='ChannelUtil']/field[@name='channelId']"
		[Register ("channelId")]
		public static int ChannelId {
			get {
				if (channelId_jfieldId == IntPtr.Zero)
					channelId_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "channelId", "I");
				return JNIEnv.GetStaticIntField (class_ref, channelId_jfieldId);
			}
			set {
				if (channelId_jfieldId == IntPtr.Zero)
					channelId_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "channelId", "I");
				JNIEnv.SetStaticField (class_ref, channelId_jfieldId, value);
			}
		}

		static IntPtr fullVersionInfo_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='ChannelUtil']/field[@name='fullVersionInfo']"
		[Register ("fullVersionInfo")]
		public static bool FullVersionInfo {
			get {
				if (fullVersionInfo_jfieldId == IntPtr.Zero)
					fullVersionInfo_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "fullVersionInfo", "Z");
				// Z is the JNI signature for boolean, so the field is read with the boolean
				// accessor and not the int one.
				return JNIEnv.GetStaticBooleanField (class_ref, fullVersionInfo_jfieldId);
			}
			set {
				if (fullVersionInfo_jfieldId == IntPtr.Zero)
					fullVersionInfo_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "fullVersionInfo", "Z");
				JNIEnv.SetStaticField (class_ref, fullVersionInfo_jfieldId, value);
			}
		}

		static IntPtr marketURL_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='ChannelUtil']/field[@name='marketURL']"
		[Register ("marketURL")]
		public static string MarketURL {
			get {
				if (marketURL_jfieldId == IntPtr.Zero)
					marketURL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "marketURL", "Ljava/lang/String;");
				// Gets a local JNI reference to the Java string. GetString turns it into a managed
				// string and, because ownership is TransferLocalRef, releases the reference.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, marketURL_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (marketURL_jfieldId == IntPtr.Zero)
					marketURL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "marketURL", "Ljava/lang/String;");
				// Copies the managed string into a new Java string. The static field keeps its own
				// reference once it is set, so the local one is deleted after the store and not
				// before.
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetStaticField (class_ref, marketURL_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr profileDeviceType_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='ChannelUtil']/field[@name='profileDeviceType']"
		[Register ("profileDeviceType")]
		public static string ProfileDeviceType {
			get {
				if (profileDeviceType_jfieldId == IntPtr.Zero)
					profileDeviceType_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "profileDeviceType", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, profileDeviceType_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (profileDeviceType_jfieldId == IntPtr.Zero)
					profileDeviceType_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "profileDeviceType", "Ljava/lang/String;");
				// Follows the same copy, store and release order as MarketURL. The local reference
				// must stay alive until SetStaticField returns, which is why DeleteLocalRef comes
				// last.
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetStaticField (class_ref, profileDeviceType_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr shouldShowGprsAlert_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='ChannelUtil']/field[@name='shouldShowGprsAlert']"
		[Register ("shouldShowGprsAlert")]
		public static bool ShouldShowGprsAlert {
			get {
				if (shouldShowGprsAlert_jfieldId == IntPtr.Zero)
					shouldShowGprsAlert_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "shouldShowGprsAlert", "Z");
				// Works like FullVersionInfo: a Java boolean field with the Z signature, read
				// fresh on every access.
				return JNIEnv.GetStaticBooleanField (class_ref, shouldShowGprsAlert_jfieldId);
			}
			set {
				if (shouldShowGprsAlert_jfieldId == IntPtr.Zero)
					shouldShowGprsAlert_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "shouldShowGprsAlert", "Z");
				JNIEnv.SetStaticField (class_ref, shouldShowGprsAlert_jfieldId, value);
			}
		}

		static IntPtr updateMode_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='ChannelUtil']/field[@name='updateMode']"
		[Register ("updateMode")]
		public static int UpdateMode {
			get {
				if (updateMode_jfieldId == IntPtr.Zero)
					updateMode_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "updateMode", "I");
				// Read as a plain int. Nothing here checks it against the Flag constants, so any
				// int the Java side holds is returned.
				return JNIEnv.GetStaticIntField (class_ref, updateMode_jfieldId);
			}
			set {
				if (updateMode_jfieldId == IntPtr.Zero)
					updateMode_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "updateMode", "I");
				JNIEnv.SetStaticField (class_ref, updateMode_jfieldId, value);
			}
		}
		/// <summary>
		/// Is declared after the properties that use it, which is fine because C# static members
		/// can be referenced in any order. FindClass caches the lookup in java_class_handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tencent/mm/sdk/platformtools/ChannelUtil", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the base class which Java class and which managed type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ChannelUtil); }
		}

		internal static IntPtr java_class_handle;


		/// <summary>
		/// Is internal, so with no public constructor outside code gets instances only by wrapping
		/// an existing Java handle.
		/// </summary>
		internal ChannelUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='ChannelUtil']/field[@name='FLAG_NULL']"
		[Register ("FLAG_NULL")]
		public const int FlagNull = 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='ChannelUtil']/field[@name='FLAG_UPDATE_EXTERNAL']"
		[Register ("FLAG_UPDATE_EXTERNAL")]
		public const int FlagUpdateExternal = 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='ChannelUtil']/field[@name='FLAG_UPDATE_NOTIP']"
		[Register ("FLAG_UPDATE_NOTIP")]
		public const int FlagUpdateNotip = 2;

		/// <summary>
		/// Caches the method ID for formatVersion, filled in on the first FormatVersion call.
		/// </summary>
		static IntPtr id_formatVersion_Landroid_content_Context_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='ChannelUtil']/method[@name='formatVersion' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
		[Register ("formatVersion", "(Landroid/content/Context;I)Ljava/lang/String;", "")]
		public static string FormatVersion (global::Android.Content.Context p0, int p1)
		{
			if (id_formatVersion_Landroid_content_Context_I == IntPtr.Zero)
				id_formatVersion_Landroid_content_Context_I = JNIEnv.GetStaticMethodID (class_ref, "formatVersion", "(Landroid/content/Context;I)Ljava/lang/String;");
			// The Context goes to Java as its object reference and p1 as a plain int. The returned
			// Java string is converted, and its local reference is released by TransferLocalRef.
			string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_formatVersion_Landroid_content_Context_I, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_loadProfile_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='ChannelUtil']/method[@name='loadProfile' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("loadProfile", "(Landroid/content/Context;)V", "")]
		public static void LoadProfile (global::Android.Content.Context p0)
		{
			if (id_loadProfile_Landroid_content_Context_ == IntPtr.Zero)
				id_loadProfile_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "loadProfile", "(Landroid/content/Context;)V");
			// Nothing is returned to managed code, so any state the Java method changes has to be
			// read back through other members.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_loadProfile_Landroid_content_Context_, new JValue (p0));
		}

		static IntPtr id_setupChannelId_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='ChannelUtil']/method[@name='setupChannelId' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("setupChannelId", "(Landroid/content/Context;)V", "")]
		public static void SetupChannelId (global::Android.Content.Context p0)
		{
			if (id_setupChannelId_Landroid_content_Context_ == IntPtr.Zero)
				id_setupChannelId_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "setupChannelId", "(Landroid/content/Context;)V");
			JNIEnv.CallStaticVoidMethod  (class_ref, id_setupChannelId_Landroid_content_Context_, new JValue (p0));
		}

	}
}
