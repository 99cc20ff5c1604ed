/*
 * Lets .NET code use a Java database-row base class and its nested metadata class through JNI: it
 * reads and writes their Java fields, calls their static helpers, and lets C# subclasses supply
 * the abstract row methods. Field and method IDs are looked up on first use and cached in static
 * fields, and each class_ref resolves its Java class through FindClass. When Java calls getDBInfo,
 * convertFrom or convertTo, it goes through a handler that builds and caches a delegate. That
 * delegate's static callback finds the managed instance behind the JNI handle and calls the C#
 * override. The nested MAutoDBInfo exposes the column map, column names, reflected fields, primary
 * key and SQL text stored on its Java object.
 */
using System;

using Android.Runtime;

namespace Com.Tencent.MM.Sdk.Storage {
	[Register ("com/tencent/mm/sdk/storage/IAutoDBItem", DoNotGenerateAcw=true)]
	public abstract class IAutoDBItem : Java.Lang.Object, IMDBItem {

		/// <summary>
		/// Field ID of the Java long field systemRowid, shared by the SystemRowid getter and
		/// setter; it stays IntPtr.Zero until either is first used.
		/// </summary>
		static IntPtr systemRowid_jfieldId;

		[Register ("COL_ROWID")]
		public const string ColRowid = "rowid";

		internal static IntPtr java_class_handle;
		/// <summary>
		/// FindClass fills java_class_handle through the ref argument on the first call, so later
		/// reads reuse the cached class instead of searching again.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tencent/mm/sdk/storage/IAutoDBItem", ref java_class_handle);
			}
		}

		[Register ("FIELD_PREFIX")]
		public const string FieldPrefix = "field_";

		/// <summary>
		/// Java reaches this override through getDBInfo, and the Register attribute names
		/// GetGetDBInfoHandler as the way to bind it; subclasses decide what metadata object is
		/// returned.
		/// </summary>
		protected abstract IAutoDBItem.MAutoDBInfo DBInfo {
			[Register ("getDBInfo", "()Lcom/tencent/mm/sdk/storage/IAutoDBItem$MAutoDBInfo;", "GetGetDBInfoHandler")]
			get;
		}

		[Register ("SYSTEM_ROWID_FIELD")]
		public const string SystemRowidField = "rowid";

		[Register ("systemRowid")]
		public long SystemRowid {
			get {
				if (systemRowid_jfieldId == IntPtr.Zero)
					systemRowid_jfieldId = JNIEnv.GetFieldID (class_ref, "systemRowid", "J");
				return JNIEnv.GetLongField (Handle, systemRowid_jfieldId);
			}
			set {
				if (systemRowid_jfieldId == IntPtr.Zero)
					systemRowid_jfieldId = JNIEnv.GetFieldID (class_ref, "systemRowid", "J");
				JNIEnv.SetField (Handle, systemRowid_jfieldId, value);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// .NET type form the edge of this binding.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IAutoDBItem); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes ownership
		/// of that handle or leaves it to the caller.
		/// </summary>
		protected IAutoDBItem (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate cb_getDBInfo;
#pragma warning disable 0169
		/// <summary>
		/// Builds the callback delegate once and keeps it in cb_getDBInfo, so every native call to
		/// getDBInfo reuses the same delegate.
		/// </summary>
		static Delegate GetGetDBInfoHandler ()
		{
			if (cb_getDBInfo == null)
				cb_getDBInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDBInfo);
			return cb_getDBInfo;
		}

		static IntPtr n_GetDBInfo (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the this handle belongs to the JNI call frame, not to
			// the wrapper being looked up.
			IAutoDBItem __this = global::Java.Lang.Object.GetObject<IAutoDBItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java expects a local reference it can own, so the managed DBInfo result is handed
			// back as a fresh local JNI handle.
			return JNIEnv.ToLocalJniHandle (__this.DBInfo);
		}
#pragma warning restore 0169

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public IAutoDBItem () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle was already set, for example when Java created the object first and this
			// constructor runs to attach the managed side, a second Java instance must not be
			// made.
			if (Handle != IntPtr.Zero)
				return;

			// For a C# subclass the Java peer of that subclass is created instead of the base
			// class, so Java calls to convertFrom, convertTo and getDBInfo land in the C#
			// overrides.
			if (GetType () != typeof (IAutoDBItem)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// The constructor ID is cached like the field IDs; StartCreateInstance allocates the
			// object and FinishCreateInstance runs the Java constructor on it.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_checkIOEqual_Landroid_content_ContentValues_Landroid_database_Cursor_;
		[Register ("checkIOEqual", "(Landroid/content/ContentValues;Landroid/database/Cursor;)Z", "")]
		public static unsafe bool CheckIOEqual (global::Android.Content.ContentValues p0, global::Android.Database.ICursor p1)
		{
			if (id_checkIOEqual_Landroid_content_ContentValues_Landroid_database_Cursor_ == IntPtr.Zero)
				id_checkIOEqual_Landroid_content_ContentValues_Landroid_database_Cursor_ = JNIEnv.GetStaticMethodID (class_ref, "checkIOEqual", "(Landroid/content/ContentValues;Landroid/database/Cursor;)Z");
			// Both arguments are passed as JValue wrappers of their Java handles; the Java
			// method's boolean result is returned unchanged.
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_checkIOEqual_Landroid_content_ContentValues_Landroid_database_Cursor_, new JValue (p0), new JValue (p1));
			return __ret;
		}

		static Delegate cb_convertFrom_Landroid_database_Cursor_;
#pragma warning disable 0169
		static Delegate GetConvertFrom_Landroid_database_Cursor_Handler ()
		{
			if (cb_convertFrom_Landroid_database_Cursor_ == null)
				cb_convertFrom_Landroid_database_Cursor_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ConvertFrom_Landroid_database_Cursor_);
			return cb_convertFrom_Landroid_database_Cursor_;
		}

		/// <summary>
		/// The cursor arrives as a raw handle; it is wrapped without taking ownership because Java
		/// still holds that reference.
		/// </summary>
		static void n_ConvertFrom_Landroid_database_Cursor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IAutoDBItem __this = global::Java.Lang.Object.GetObject<IAutoDBItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Database.ICursor p0 = global::Java.Lang.Object.GetObject<global::Android.Database.ICursor> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ConvertFrom (p0);
		}
#pragma warning restore 0169

		[Register ("convertFrom", "(Landroid/database/Cursor;)V", "GetConvertFrom_Landroid_database_Cursor_Handler")]
		public abstract void ConvertFrom (global::Android.Database.ICursor p0);

		static Delegate cb_convertTo;
#pragma warning disable 0169
		static Delegate GetConvertToHandler ()
		{
			if (cb_convertTo == null)
				cb_convertTo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ConvertTo);
			return cb_convertTo;
		}

		static IntPtr n_ConvertTo (IntPtr jnienv, IntPtr native__this)
		{
			IAutoDBItem __this = global::Java.Lang.Object.GetObject<IAutoDBItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the C# ConvertTo result into a local reference that Java receives as the
			// return value of convertTo.
			return JNIEnv.ToLocalJniHandle (__this.ConvertTo ());
		}
#pragma warning restore 0169

		[Register ("convertTo", "()Landroid/content/ContentValues;", "GetConvertToHandler")]
		public abstract global::Android.Content.ContentValues ConvertTo ();

		static IntPtr id_getColName_Ljava_lang_reflect_Field_;
		[Register ("getColName", "(Ljava/lang/reflect/Field;)Ljava/lang/String;", "")]
		public static unsafe string GetColName (global::Java.Lang.Reflect.Field p0)
		{
			if (id_getColName_Ljava_lang_reflect_Field_ == IntPtr.Zero)
				id_getColName_Ljava_lang_reflect_Field_ = JNIEnv.GetStaticMethodID (class_ref, "getColName", "(Ljava/lang/reflect/Field;)Ljava/lang/String;");
			// TransferLocalRef makes GetString take over the returned local reference, so it is
			// released after the string is copied into managed memory.
			string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getColName_Ljava_lang_reflect_Field_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_getCursorForProjection_Landroid_content_ContentValues_arrayLjava_lang_String_;
		[Register ("getCursorForProjection", "(Landroid/content/ContentValues;[Ljava/lang/String;)Landroid/database/Cursor;", "")]
		public static unsafe global::Android.Database.ICursor GetCursorForProjection (global::Android.Content.ContentValues p0, string[] p1)
		{
			if (id_getCursorForProjection_Landroid_content_ContentValues_arrayLjava_lang_String_ == IntPtr.Zero)
				id_getCursorForProjection_Landroid_content_ContentValues_arrayLjava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getCursorForProjection", "(Landroid/content/ContentValues;[Ljava/lang/String;)Landroid/database/Cursor;");
			// Copies the managed strings into a new Java array; the null check further down skips
			// the copy-back and delete when p1 is null.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			global::Android.Database.ICursor __ret = global::Java.Lang.Object.GetObject<global::Android.Database.ICursor> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getCursorForProjection_Landroid_content_ContentValues_arrayLjava_lang_String_, new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
			if (p1 != null) {
				// Copies the Java array back into p1 after the call, so any element the Java
				// method changed shows up in the caller's array, and then frees the temporary
				// local reference.
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __ret;
		}

		static IntPtr id_getValidFields_Ljava_lang_Class_;
		[Register ("getValidFields", "(Ljava/lang/Class;)[Ljava/lang/reflect/Field;", "")]
		public static unsafe global::Java.Lang.Reflect.Field[] GetValidFields (global::Java.Lang.Class p0)
		{
			if (id_getValidFields_Ljava_lang_Class_ == IntPtr.Zero)
				id_getValidFields_Ljava_lang_Class_ = JNIEnv.GetStaticMethodID (class_ref, "getValidFields", "(Ljava/lang/Class;)[Ljava/lang/reflect/Field;");
			// GetArray turns the returned Java Field[] into a managed array of Field wrappers and
			// takes ownership of the returned local reference.
			global::Java.Lang.Reflect.Field[] __ret = (global::Java.Lang.Reflect.Field[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_getValidFields_Ljava_lang_Class_, new JValue (p0)), JniHandleOwnership.TransferLocalRef, typeof (global::Java.Lang.Reflect.Field));
			return __ret;
		}

		static IntPtr id_initAutoDBInfo_Ljava_lang_Class_;
		[Register ("initAutoDBInfo", "(Ljava/lang/Class;)Lcom/tencent/mm/sdk/storage/IAutoDBItem$MAutoDBInfo;", "")]
		public static unsafe global::Com.Tencent.MM.Sdk.Storage.IAutoDBItem.MAutoDBInfo InitAutoDBInfo (global::Java.Lang.Class p0)
		{
			if (id_initAutoDBInfo_Ljava_lang_Class_ == IntPtr.Zero)
				id_initAutoDBInfo_Ljava_lang_Class_ = JNIEnv.GetStaticMethodID (class_ref, "initAutoDBInfo", "(Ljava/lang/Class;)Lcom/tencent/mm/sdk/storage/IAutoDBItem$MAutoDBInfo;");
			// The returned metadata object is wrapped as MAutoDBInfo, and its local reference
			// passes to the wrapper.
			global::Com.Tencent.MM.Sdk.Storage.IAutoDBItem.MAutoDBInfo __ret = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Storage.IAutoDBItem.MAutoDBInfo> (JNIEnv.CallStaticObjectMethod  (class_ref, id_initAutoDBInfo_Ljava_lang_Class_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Holds per-class table metadata as plain Java fields; every property reads or writes the
		/// Java field directly on each access.
		/// </summary>
		[Register ("com/tencent/mm/sdk/storage/IAutoDBItem$MAutoDBInfo", DoNotGenerateAcw=true)]
		public class MAutoDBInfo : Java.Lang.Object {

			static IntPtr colsMap_jfieldId;

			[Register ("colsMap")]
			public global::System.Collections.IDictionary ColsMap {
				get {
					if (colsMap_jfieldId == IntPtr.Zero)
						colsMap_jfieldId = JNIEnv.GetFieldID (class_ref, "colsMap", "Ljava/util/Map;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, colsMap_jfieldId);
					// Wraps the Java map held in colsMap as a managed IDictionary and takes
					// ownership of the local reference GetObjectField returned.
					return JavaDictionary.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (colsMap_jfieldId == IntPtr.Zero)
						colsMap_jfieldId = JNIEnv.GetFieldID (class_ref, "colsMap", "Ljava/util/Map;");
					// The managed dictionary is converted to a Java map handle and stored in the
					// field, and then the local reference is deleted; the field keeps its own
					// reference on the Java side.
					IntPtr native_value = JavaDictionary.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, colsMap_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			static IntPtr columns_jfieldId;

			[Register ("columns")]
			public global::System.Collections.Generic.IList<string> Columns {
				get {
					if (columns_jfieldId == IntPtr.Zero)
						columns_jfieldId = JNIEnv.GetFieldID (class_ref, "columns", "[Ljava/lang/String;");
					// The field's Java String[] is exposed as an IList<string>, and the local
					// reference passes to that list.
					return JavaArray<string>.FromJniHandle (JNIEnv.GetObjectField (Handle, columns_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (columns_jfieldId == IntPtr.Zero)
						columns_jfieldId = JNIEnv.GetFieldID (class_ref, "columns", "[Ljava/lang/String;");
					// Same pattern as ColsMap: build a Java array from the list, store it in the
					// field, then release the temporary local reference.
					IntPtr native_value = JavaArray<string>.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, columns_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			static IntPtr fields_jfieldId;

			[Register ("fields")]
			public global::System.Collections.Generic.IList<global::Java.Lang.Reflect.Field> Fields {
				get {
					if (fields_jfieldId == IntPtr.Zero)
						fields_jfieldId = JNIEnv.GetFieldID (class_ref, "fields", "[Ljava/lang/reflect/Field;");
					// Exposes the reflected Java fields as a managed list of Field wrappers.
					return JavaArray<global::Java.Lang.Reflect.Field>.FromJniHandle (JNIEnv.GetObjectField (Handle, fields_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (fields_jfieldId == IntPtr.Zero)
						fields_jfieldId = JNIEnv.GetFieldID (class_ref, "fields", "[Ljava/lang/reflect/Field;");
					IntPtr native_value = JavaArray<global::Java.Lang.Reflect.Field>.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, fields_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			internal static IntPtr java_class_handle;
			/// <summary>
			/// Separate from the outer class_ref, so that field IDs in MAutoDBInfo are looked up on
			/// the nested Java class and not on IAutoDBItem.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/tencent/mm/sdk/storage/IAutoDBItem$MAutoDBInfo", ref java_class_handle);
				}
			}

			static IntPtr primaryKey_jfieldId;

			[Register ("primaryKey")]
			public string PrimaryKey {
				get {
					if (primaryKey_jfieldId == IntPtr.Zero)
						primaryKey_jfieldId = JNIEnv.GetFieldID (class_ref, "primaryKey", "Ljava/lang/String;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, primaryKey_jfieldId);
					// GetString copies the Java string and releases the local reference that
					// GetObjectField returned.
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (primaryKey_jfieldId == IntPtr.Zero)
						primaryKey_jfieldId = JNIEnv.GetFieldID (class_ref, "primaryKey", "Ljava/lang/String;");
					// A new Java string is created for each assignment and freed once the field
					// holds it.
					IntPtr native_value = JNIEnv.NewString (value);
					JNIEnv.SetField (Handle, primaryKey_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			static IntPtr sql_jfieldId;

			[Register ("sql")]
			public string Sql {
				get {
					if (sql_jfieldId == IntPtr.Zero)
						sql_jfieldId = JNIEnv.GetFieldID (class_ref, "sql", "Ljava/lang/String;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, sql_jfieldId);
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (sql_jfieldId == IntPtr.Zero)
						sql_jfieldId = JNIEnv.GetFieldID (class_ref, "sql", "Ljava/lang/String;");
					// Stores the SQL text the same way as PrimaryKey: create the Java string, set
					// the field, delete the temporary local reference.
					IntPtr native_value = JNIEnv.NewString (value);
					JNIEnv.SetField (Handle, sql_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (MAutoDBInfo); }
			}

			protected MAutoDBInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static IntPtr id_ctor;
			[Register (".ctor", "()V", "")]
			public MAutoDBInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same three-way constructor logic as IAutoDBItem: keep an existing handle, create
				// a subclass peer, or call the Java no-argument constructor.
				if (Handle != IntPtr.Zero)
					return;

				if (GetType () != typeof (MAutoDBInfo)) {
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
		}
	}
}
