/*
 * Binds a Java class that maps a database Cursor row into an item and an item back into
 * ContentValues, so .NET code can call it over JNI and Java can call .NET overrides. MAutoDBItem
 * finds its Java class lazily and caches method IDs in static fields shared by every instance.
 * ConvertFrom and ConvertTo call into Java, while the static n_ handlers take calls coming from
 * Java and pass them to the managed object. MAutoDBItemInvoker wraps Java objects that have no
 * managed subclass and answers DBInfo by calling getDBInfo.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.MM.Sdk.Storage {
	[global::Android.Runtime.RegisterAttribute ("com/tencent/mm/sdk/storage/MAutoDBItem", DoNotGenerateAcw=true)]
	public abstract class MAutoDBItem : global::Com.Tencent.MM.Sdk.Storage.IAutoDBItem {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.sdk.storage']/class[@name='MAutoDBItem']"
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				// Passing java_class_handle by ref lets FindClass store the handle there, so the
				// class lookup runs once and later reads reuse it.
				return JNIEnv.FindClass ("com/tencent/mm/sdk/storage/MAutoDBItem", ref java_class_handle);
			}
		}

		/// <summary>
		/// ConvertFrom and ConvertTo compare against this class and ThresholdType to choose between
		/// virtual and nonvirtual Java calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MAutoDBItem); }
		}

		protected MAutoDBItem (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.mm.sdk.storage']/class[@name='MAutoDBItem']/constructor[@name='MAutoDBItem' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public MAutoDBItem ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java object is bound, so no second Java
			// instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass is created through its own Java type, so Java calls to
				// overridden methods reach the .NET override.
				if (GetType () != typeof (MAutoDBItem)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}


				// The constructor ID is looked up only on first use and reused for every later
				// instance of the exact type.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static Delegate cb_convertFrom_Landroid_database_Cursor_;
		static IntPtr id_convertFrom_Landroid_database_Cursor_;
#pragma warning disable 0169
		/// <summary>
		/// RegisterAttribute names this method as the handler source; it builds the delegate once
		/// and hands back the cached copy on later calls.
		/// </summary>
		static Delegate GetConvertFrom_Landroid_database_Cursor_Handler ()
		{
			if (cb_convertFrom_Landroid_database_Cursor_ == null)
				cb_convertFrom_Landroid_database_Cursor_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ConvertFrom_Landroid_database_Cursor_);
			return cb_convertFrom_Landroid_database_Cursor_;
		}

		/// <summary>
		/// Runs when Java calls convertFrom; DoNotTransfer wraps both handles without taking
		/// ownership of the references Java still holds.
		/// </summary>
		static void n_ConvertFrom_Landroid_database_Cursor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.MM.Sdk.Storage.MAutoDBItem __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Storage.MAutoDBItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Database.ICursor p0 = global::Java.Lang.Object.GetObject<global::Android.Database.ICursor> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ConvertFrom (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.storage']/class[@name='MAutoDBItem']/method[@name='convertFrom' and count(parameter)=1 and parameter[1][@type='android.database.Cursor']]"
		[global::Android.Runtime.RegisterAttribute ("convertFrom", "(Landroid/database/Cursor;)V", "GetConvertFrom_Landroid_database_Cursor_Handler")]
		public override void ConvertFrom (global::Android.Database.ICursor p0)
		{
			if (id_convertFrom_Landroid_database_Cursor_ == IntPtr.Zero)
				id_convertFrom_Landroid_database_Cursor_ = JNIEnv.GetMethodID (class_ref, "convertFrom", "(Landroid/database/Cursor;)V");
			try {
				// For the exact type a virtual call is enough; for a subclass, a virtual call
				// would reach its override through the n_ handler and loop back here, so the Java
				// base method is called nonvirtually, with its ID looked up on every call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_convertFrom_Landroid_database_Cursor_, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "convertFrom", "(Landroid/database/Cursor;)V"), new JValue (p0));
			} finally {
			}
		}

		static Delegate cb_convertTo;
		static IntPtr id_convertTo;
#pragma warning disable 0169
		static Delegate GetConvertToHandler ()
		{
			if (cb_convertTo == null)
				cb_convertTo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ConvertTo);
			return cb_convertTo;
		}

		static IntPtr n_ConvertTo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.MM.Sdk.Storage.MAutoDBItem __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Storage.MAutoDBItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The returned ContentValues goes back to Java as a new local reference, as a JNI
			// return value needs.
			return JNIEnv.ToLocalJniHandle (__this.ConvertTo ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.storage']/class[@name='MAutoDBItem']/method[@name='convertTo' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("convertTo", "()Landroid/content/ContentValues;", "GetConvertToHandler")]
		public override global::Android.Content.ContentValues ConvertTo ()
		{
			if (id_convertTo == IntPtr.Zero)
				id_convertTo = JNIEnv.GetMethodID (class_ref, "convertTo", "()Landroid/content/ContentValues;");
			try {
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Content.ContentValues> (JNIEnv.CallObjectMethod  (Handle, id_convertTo), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Content.ContentValues> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "convertTo", "()Landroid/content/ContentValues;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}

	[global::Android.Runtime.RegisterAttribute ("com/tencent/mm/sdk/storage/MAutoDBItem", DoNotGenerateAcw=true)]
	internal class MAutoDBItemInvoker : global::Com.Tencent.MM.Sdk.Storage.MAutoDBItem {
		static IntPtr id_getDBInfo;
		public MAutoDBItemInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		protected override Type ThresholdType {
			get { return typeof (MAutoDBItemInvoker); }
		}


		protected override global::Com.Tencent.MM.Sdk.Storage.IAutoDBItem.MAutoDBInfo DBInfo {
			[global::Android.Runtime.RegisterAttribute ("getDBInfo", "()Lcom/tencent/mm/sdk/storage/IAutoDBItem$MAutoDBInfo;", "GetGetDBInfoHandler")] get {
				// The ID is resolved against MAutoDBItem's class and cached, then getDBInfo is
				// called virtually on the wrapped object, and the returned reference is owned by
				// the result.
				if (id_getDBInfo == IntPtr.Zero)
					id_getDBInfo = JNIEnv.GetMethodID (MAutoDBItem.class_ref, "getDBInfo", "()Lcom/tencent/mm/sdk/storage/IAutoDBItem$MAutoDBInfo;");
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Storage.IAutoDBItem.MAutoDBInfo> (JNIEnv.CallObjectMethod (Handle, id_getDBInfo), JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
