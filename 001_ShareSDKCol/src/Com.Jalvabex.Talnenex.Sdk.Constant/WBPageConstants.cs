/*
 * Mirrors a Java constants class with three nested groups: exception message texts, parameter key
 * names, and URI strings that share one custom scheme but differ in host. The outer class and each
 * nested class wrap their own Java class through JNI, and each caches its class handle and
 * constructor ID in separate static fields. The ExceptionMsg texts refer to names that ParamKey
 * defines, such as cardId, count, mblogId, pageId, url, uid and nick. All values are const
 * strings, so callers take them in at build time.
 */
using System;
using Android.Runtime;

namespace Com.Jalvabex.Talnenex.Sdk.Constant
{
	/// <java-name>com/jalvabex/talnenex/sdk/constant/WBPageConstants</java-name>
	[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/constant/WBPageConstants", DoNotGenerateAcw=true)]
	public partial class WBPageConstants : global::Java.Lang.Object
	{
		/// <summary>
		/// Caches only the outer class's handle; each nested class names a different Java class and
		/// keeps its own java_class_handle and id_ctor.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/jalvabex/talnenex/sdk/constant/WBPageConstants", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (WBPageConstants); }
		}

		static IntPtr id_ctor;
		/// <summary>
		/// The outer class makes this wrapping constructor protected so subclasses can call it,
		/// while the sealed nested classes make theirs internal.
		/// </summary>
		protected WBPageConstants (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public WBPageConstants ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object already backs this instance, so nothing more
			// is created.
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (WBPageConstants)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// On first use this looks up the no-argument <init> and caches its ID. The object is
			// then allocated and its constructor run, in two steps.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <java-name>com/jalvabex/talnenex/sdk/constant/WBPageConstants$ExceptionMsg</java-name>
		[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/constant/WBPageConstants$ExceptionMsg", DoNotGenerateAcw=true)]
		public sealed partial class ExceptionMsg : global::Java.Lang.Object
		{
			/// <summary>
			/// Declared with new to hide the base class fields, so class_ref here resolves the
			/// nested Java class, whose name ends in $ExceptionMsg.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/jalvabex/talnenex/sdk/constant/WBPageConstants$ExceptionMsg", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (ExceptionMsg); }
			}

			static IntPtr id_ctor;
			internal ExceptionMsg (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "()V", "")]
			public ExceptionMsg ()
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				if (GetType () != typeof (ExceptionMsg)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}

			/// <summary>
			/// The texts are Chinese, and each names the parameter it concerns. They are plain
			/// const strings with no placeholders, so nothing is inserted into them.
			/// </summary>
			[global::Android.Runtime.Register ("CARDID_ERROR")]
			public const string CardidError = "cardId不能为空";

			[global::Android.Runtime.Register ("CONTEXT_ERROR")]
			public const string ContextError = "context不能为空";

			[global::Android.Runtime.Register ("COUNT_ERROR")]
			public const string CountError = "count不能为负数";

			[global::Android.Runtime.Register ("MBLOGID_ERROR")]
			public const string MblogidError = "mblogId(微博id)不能为空";

			[global::Android.Runtime.Register ("PAGEID_ERROR")]
			public const string PageidError = "pageId不能为空";

			/// <summary>
			/// Has the same Java field name as ParamKey.Sinainternalbrowser, but this constant
			/// holds a message while that one holds the bare key.
			/// </summary>
			[global::Android.Runtime.Register ("SINAINTERNALBROWSER")]
			public const string Sinainternalbrowser = "sinainternalbrowser不合法";

			/// <summary>
			/// The only message that concerns two parameters at once; it names both uid and nick,
			/// matching ParamKey.Uid and ParamKey.Nick.
			/// </summary>
			[global::Android.Runtime.Register ("UID_NICK_ERROR")]
			public const string UidNickError = "uid和nick必须至少有一个不为空";

			[global::Android.Runtime.Register ("URL_ERROR")]
			public const string UrlError = "url不能为空";

			[global::Android.Runtime.Register ("TALNENEX_NOT_INSTALLED")]
			public const string TalnenexNotInstalled = "无法找到微博官方客户端";
		}

		/// <java-name>com/jalvabex/talnenex/sdk/constant/WBPageConstants$ParamKey</java-name>
		[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/constant/WBPageConstants$ParamKey", DoNotGenerateAcw=true)]
		public sealed partial class ParamKey : global::Java.Lang.Object
		{
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/jalvabex/talnenex/sdk/constant/WBPageConstants$ParamKey", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (ParamKey); }
			}

			static IntPtr id_ctor;
			/// <summary>
			/// Internal, so only this assembly can wrap an existing Java reference in a ParamKey.
			/// </summary>
			internal ParamKey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "()V", "")]
			public ParamKey ()
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				if (GetType () != typeof (ParamKey)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}

			/// <summary>
			/// Every key is lower case, including cardid, mblogid and pageid, while the
			/// ExceptionMsg texts spell cardId, mblogId and pageId in camel case. Compare keys
			/// against these constants, not against the message texts.
			/// </summary>
			[global::Android.Runtime.Register ("CARDID")]
			public const string Cardid = "cardid";

			[global::Android.Runtime.Register ("CONTENT")]
			public const string Content = "content";

			[global::Android.Runtime.Register ("COUNT")]
			public const string Count = "count";

			[global::Android.Runtime.Register ("EXTPARAM")]
			public const string Extparam = "extparam";

			[global::Android.Runtime.Register ("LATITUDE")]
			public const string Latitude = "latitude";

			[global::Android.Runtime.Register ("LONGITUDE")]
			public const string Longitude = "longitude";

			[global::Android.Runtime.Register ("MBLOGID")]
			public const string Mblogid = "mblogid";

			[global::Android.Runtime.Register ("NICK")]
			public const string Nick = "nick";

			[global::Android.Runtime.Register ("OFFSET")]
			public const string Offset = "offset";

			/// <summary>
			/// Same text as WBConstants.AuthParamsPackageName and WBConstants.SsoPackageName.
			/// </summary>
			[global::Android.Runtime.Register ("PACKAGENAME")]
			public const string Packagename = "packagename";

			[global::Android.Runtime.Register ("PAGE")]
			public const string Page = "page";

			[global::Android.Runtime.Register ("PAGEID")]
			public const string Pageid = "pageid";

			[global::Android.Runtime.Register ("POIID")]
			public const string Poiid = "poiid";

			[global::Android.Runtime.Register ("POINAME")]
			public const string Poiname = "poiname";

			/// <summary>
			/// The key is the message constant's field name in lower case, without the text that
			/// ExceptionMsg.Sinainternalbrowser appends.
			/// </summary>
			[global::Android.Runtime.Register ("SINAINTERNALBROWSER")]
			public const string Sinainternalbrowser = "sinainternalbrowser";

			[global::Android.Runtime.Register ("TITLE")]
			public const string Title = "title";

			[global::Android.Runtime.Register ("UID")]
			public const string Uid = "uid";

			[global::Android.Runtime.Register ("URL")]
			public const string Url = "url";
		}

		/// <java-name>com/jalvabex/talnenex/sdk/constant/WBPageConstants$Scheme</java-name>
		[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/constant/WBPageConstants$Scheme", DoNotGenerateAcw=true)]
		public sealed partial class Scheme : global::Java.Lang.Object
		{
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/jalvabex/talnenex/sdk/constant/WBPageConstants$Scheme", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Scheme); }
			}

			static IntPtr id_ctor;
			/// <summary>
			/// Like the other nested wrappers, this one takes over an existing Java reference, and
			/// the transfer value decides whether the JNI reference is owned here.
			/// </summary>
			internal Scheme (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "()V", "")]
			public Scheme ()
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				if (GetType () != typeof (Scheme)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}

			/// <summary>
			/// Each value is the shared scheme, then ://, then a host. No value carries a path or
			/// query string.
			/// </summary>
			[global::Android.Runtime.Register ("BROWSER")]
			public const string Browser = "sinaweibo://browser";

			[global::Android.Runtime.Register ("MAP")]
			public const string Map = "sinaweibo://map";

			/// <summary>
			/// A host does not always match its C# name: Mblogdetail uses the host detail.
			/// </summary>
			[global::Android.Runtime.Register ("MBLOGDETAIL")]
			public const string Mblogdetail = "sinaweibo://detail";

			[global::Android.Runtime.Register ("NEARBYPEOPLE")]
			public const string Nearbypeople = "sinaweibo://nearbypeople";

			[global::Android.Runtime.Register ("NEARBYWEIBO")]
			public const string Nearbyweibo = "sinaweibo://nearbyweibo";

			[global::Android.Runtime.Register ("PAGEDETAILINFO")]
			public const string Pagedetailinfo = "sinaweibo://pagedetailinfo";

			[global::Android.Runtime.Register ("PAGEINFO")]
			public const string Pageinfo = "sinaweibo://pageinfo";

			[global::Android.Runtime.Register ("PAGEPHOTOLIST")]
			public const string Pagephotolist = "sinaweibo://pagephotolist";

			[global::Android.Runtime.Register ("PAGEPRODUCTLIST")]
			public const string Pageproductlist = "sinaweibo://pageproductlist";

			[global::Android.Runtime.Register ("PAGEUSERLIST")]
			public const string Pageuserlist = "sinaweibo://pageuserlist";

			[global::Android.Runtime.Register ("PAGEWEIBOLIST")]
			public const string Pageweibolist = "sinaweibo://pageweibolist";

			[global::Android.Runtime.Register ("QRCODE")]
			public const string Qrcode = "sinaweibo://qrcode";

			[global::Android.Runtime.Register ("SENDWEIBO")]
			public const string Sendweibo = "sinaweibo://sendweibo";

			[global::Android.Runtime.Register ("USERINFO")]
			public const string Userinfo = "sinaweibo://userinfo";

			/// <summary>
			/// Userinfo and Usertrends differ only in host, so a single character typed wrong in a
			/// host silently points to another page.
			/// </summary>
			[global::Android.Runtime.Register ("USERTRENDS")]
			public const string Usertrends = "sinaweibo://usertrends";
		}
	}
}
