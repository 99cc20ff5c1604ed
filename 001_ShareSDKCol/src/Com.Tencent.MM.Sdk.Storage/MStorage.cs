/*
 * Exposes a Java storage class to .NET code through JNI. Each public method looks up and caches a
 * Java method ID, packs any argument into a JValue, and calls the Java object held in Handle. Each
 * virtual method also has a static Get...Handler that builds and caches a delegate to an n_
 * callback. When Java calls a managed subclass, that callback finds the managed object for the
 * Java pointer and calls the virtual method, so C# overrides run. Two nested listener interfaces,
 * one for change notices carrying a string and one for load notices, each come with an Invoker
 * that lets a Java-side listener be used as a managed interface instance. Method IDs and delegates
 * live in static fields shared by every MStorage instance and are filled on first use.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Tencent.MM.Sdk.Storage {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.sdk.storage']/class[@name='MStorage']"
	[global::Android.Runtime.Register ("com/tencent/mm/sdk/storage/MStorage", DoNotGenerateAcw=true)]
	public abstract class MStorage : global::Java.Lang.Object {
		/// <summary>
		/// Cached JNI reference to the Java class; FindClass fills it by ref on the first read of
		/// class_ref, and later reads reuse it.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tencent/mm/sdk/storage/MStorage", ref java_class_handle);
			}
		}

		/// <summary>
		/// Every wrapper method compares GetType() with ThresholdType. When they are equal, a plain
		/// virtual call is made. When they differ, the object is a managed subclass, and a
		/// nonvirtual call against ThresholdClass runs this class's Java body instead of
		/// dispatching back into the managed override, which would call itself again.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MStorage); }
		}

		/// <summary>
		/// Used when wrapping a Java object that already exists; transfer tells the base class
		/// whether this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected MStorage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached method ID of the Java no-argument constructor, shared by all instances once
		/// looked up.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.mm.sdk.storage']/class[@name='MStorage']/constructor[@name='MStorage' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe MStorage () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already attached, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object is created from GetType(), so it is an
				// instance of the subclass's own Java peer type and Java calls can reach its
				// overrides. Only an exact MStorage goes through the cached constructor ID below.
				if (GetType () != typeof (MStorage)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// SetHandle runs between StartCreateInstance and FinishCreateInstance so the
					// managed peer is tied to the Java object before construction completes.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java add(IOnStorageChange) callback, built once by the handler
		/// below and then reused.
		/// </summary>
		static Delegate cb_add_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageChange_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Add; the runtime calls it to get the native callback
		/// when a managed subclass is bound to Java.
		/// </summary>
		static Delegate GetAdd_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageChange_Handler ()
		{
			if (cb_add_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageChange_ == null)
				cb_add_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageChange_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Add_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageChange_);
			return cb_add_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageChange_;
		}

		/// <summary>
		/// Entry point when Java calls add on a managed subclass. Both pointers are wrapped with
		/// DoNotTransfer because the references belong to the JNI call, and the virtual Add is then
		/// invoked so the override runs.
		/// </summary>
		static void n_Add_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageChange_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MStorage __this = global::Java.Lang.Object.GetObject<MStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.MM.Sdk.Storage.MStorage.IOnStorageChange p0 = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Storage.MStorage.IOnStorageChange> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Add (p0);
		}
#pragma warning restore 0169
		/// <summary>
		/// Method ID of add, looked up on the MStorage class itself and then shared by all
		/// instances.
		/// </summary>
		static IntPtr id_add_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageChange_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.storage']/class[@name='MStorage']/method[@name='add' and count(parameter)=1 and parameter[1][@type='com.tencent.mm.sdk.storage.MStorage.IOnStorageChange']]"
		[Register ("add", "(Lcom/tencent/mm/sdk/storage/MStorage$IOnStorageChange;)V", "GetAdd_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageChange_Handler")]
		public virtual unsafe void Add (global::Com.Tencent.MM.Sdk.Storage.MStorage.IOnStorageChange p0)
		{
			// The first call pays for the GetMethodID lookup; later calls read the cached ID.
			if (id_add_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageChange_ == IntPtr.Zero)
				id_add_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageChange_ = JNIEnv.GetMethodID (class_ref, "add", "(Lcom/tencent/mm/sdk/storage/MStorage$IOnStorageChange;)V");
			try {
				// A single stack-allocated argument slot, which is valid only while this call is
				// running, so nothing is allocated on the heap.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				// In the subclass branch, the method ID is looked up on ThresholdClass on every
				// call rather than being cached.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_add_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageChange_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "add", "(Lcom/tencent/mm/sdk/storage/MStorage$IOnStorageChange;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java addLoadedListener callback; it follows the same lazy
		/// pattern as add.
		/// </summary>
		static Delegate cb_addLoadedListener_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageLoaded_;
#pragma warning disable 0169
		static Delegate GetAddLoadedListener_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageLoaded_Handler ()
		{
			if (cb_addLoadedListener_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageLoaded_ == null)
				cb_addLoadedListener_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageLoaded_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddLoadedListener_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageLoaded_);
			return cb_addLoadedListener_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageLoaded_;
		}

		/// <summary>
		/// Java-to-managed bridge for addLoadedListener: it wraps this and the IOnStorageLoaded
		/// listener without taking ownership, then calls the virtual method.
		/// </summary>
		static void n_AddLoadedListener_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageLoaded_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MStorage __this = global::Java.Lang.Object.GetObject<MStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.MM.Sdk.Storage.MStorage.IOnStorageLoaded p0 = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Storage.MStorage.IOnStorageLoaded> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddLoadedListener (p0);
		}
#pragma warning restore 0169
		/// <summary>
		/// Cached ID for addLoadedListener, looked up on the MStorage class.
		/// </summary>
		static IntPtr id_addLoadedListener_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageLoaded_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.storage']/class[@name='MStorage']/method[@name='addLoadedListener' and count(parameter)=1 and parameter[1][@type='com.tencent.mm.sdk.storage.MStorage.IOnStorageLoaded']]"
		[Register ("addLoadedListener", "(Lcom/tencent/mm/sdk/storage/MStorage$IOnStorageLoaded;)V", "GetAddLoadedListener_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageLoaded_Handler")]
		public virtual unsafe void AddLoadedListener (global::Com.Tencent.MM.Sdk.Storage.MStorage.IOnStorageLoaded p0)
		{
			// The lookup uses class_ref, so the ID always refers to the MStorage declaration of
			// the method.
			if (id_addLoadedListener_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageLoaded_ == IntPtr.Zero)
				id_addLoadedListener_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageLoaded_ = JNIEnv.GetMethodID (class_ref, "addLoadedListener", "(Lcom/tencent/mm/sdk/storage/MStorage$IOnStorageLoaded;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				// The same exact-type check as Add decides between a virtual call and a nonvirtual
				// call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_addLoadedListener_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageLoaded_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addLoadedListener", "(Lcom/tencent/mm/sdk/storage/MStorage$IOnStorageLoaded;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the argument-free doNotify overload. It is typed Action&lt;IntPtr,
		/// IntPtr&gt; because only the env and this pointers are passed.
		/// </summary>
		static Delegate cb_doNotify;
#pragma warning disable 0169
		/// <summary>
		/// The two doNotify overloads have distinct JNI signatures, so each one keeps its own
		/// delegate, handler and method ID.
		/// </summary>
		static Delegate GetDoNotifyHandler ()
		{
			if (cb_doNotify == null)
				cb_doNotify = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DoNotify);
			return cb_doNotify;
		}

		/// <summary>
		/// Bridge used when Java calls doNotify() on a managed subclass; it resolves the managed
		/// object and calls the virtual DoNotify.
		/// </summary>
		static void n_DoNotify (IntPtr jnienv, IntPtr native__this)
		{
			MStorage __this = global::Java.Lang.Object.GetObject<MStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DoNotify ();
		}
#pragma warning restore 0169
		/// <summary>
		/// Cached ID for doNotify with signature ()V.
		/// </summary>
		static IntPtr id_doNotify;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.storage']/class[@name='MStorage']/method[@name='doNotify' and count(parameter)=0]"
		[Register ("doNotify", "()V", "GetDoNotifyHandler")]
		public virtual unsafe void DoNotify ()
		{
			// Looked up on first use; the ID stays valid for the class that class_ref holds.
			if (id_doNotify == IntPtr.Zero)
				id_doNotify = JNIEnv.GetMethodID (class_ref, "doNotify", "()V");
			try {

				// There are no arguments, so the call uses the overload that takes no JValue
				// array.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_doNotify);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "doNotify", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate for doNotify(String), which is kept apart from the zero-argument overload.
		/// </summary>
		static Delegate cb_doNotify_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetDoNotify_Ljava_lang_String_Handler ()
		{
			if (cb_doNotify_Ljava_lang_String_ == null)
				cb_doNotify_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DoNotify_Ljava_lang_String_);
			return cb_doNotify_Ljava_lang_String_;
		}

		/// <summary>
		/// Bridge for doNotify(String). GetString copies the Java string into a managed string, and
		/// DoNotTransfer leaves the local reference with the JNI call frame.
		/// </summary>
		static void n_DoNotify_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MStorage __this = global::Java.Lang.Object.GetObject<MStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DoNotify (p0);
		}
#pragma warning restore 0169
		/// <summary>
		/// Cached ID for doNotify with signature (Ljava/lang/String;)V.
		/// </summary>
		static IntPtr id_doNotify_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.storage']/class[@name='MStorage']/method[@name='doNotify' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("doNotify", "(Ljava/lang/String;)V", "GetDoNotify_Ljava_lang_String_Handler")]
		public virtual unsafe void DoNotify (string p0)
		{
			// If this ID were confused with id_doNotify, Java would be called with the wrong
			// signature, which is why the two are kept in separate fields.
			if (id_doNotify_Ljava_lang_String_ == IntPtr.Zero)
				id_doNotify_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "doNotify", "(Ljava/lang/String;)V");
			// NewString creates a Java string and returns a local reference that this method owns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The try block makes sure the local string reference is released even if the Java
			// call throws.
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_doNotify_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "doNotify", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Releasing the reference here matters because a JNI frame holds only a limited
				// number of local references, and repeated calls would otherwise pile them up.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for the Java lock callback.
		/// </summary>
		static Delegate cb_lock;
#pragma warning disable 0169
		static Delegate GetLockHandler ()
		{
			if (cb_lock == null)
				cb_lock = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Lock);
			return cb_lock;
		}

		/// <summary>
		/// Bridge for lock: it resolves the managed MStorage and calls the virtual Lock so an
		/// override can replace it.
		/// </summary>
		static void n_Lock (IntPtr jnienv, IntPtr native__this)
		{
			MStorage __this = global::Java.Lang.Object.GetObject<MStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Lock ();
		}
#pragma warning restore 0169
		/// <summary>
		/// Cached ID for lock with signature ()V.
		/// </summary>
		static IntPtr id_lock;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.storage']/class[@name='MStorage']/method[@name='lock' and count(parameter)=0]"
		[Register ("lock", "()V", "GetLockHandler")]
		public virtual unsafe void Lock ()
		{
			// The wrapper keeps no lock state of its own. Lock and Unlock are separate Java calls,
			// and pairing them is left to the caller and the Java object.
			if (id_lock == IntPtr.Zero)
				id_lock = JNIEnv.GetMethodID (class_ref, "lock", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_lock);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "lock", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java remove(IOnStorageChange) callback.
		/// </summary>
		static Delegate cb_remove_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageChange_;
#pragma warning disable 0169
		static Delegate GetRemove_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageChange_Handler ()
		{
			if (cb_remove_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageChange_ == null)
				cb_remove_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageChange_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Remove_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageChange_);
			return cb_remove_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageChange_;
		}

		/// <summary>
		/// Bridge for remove: it wraps the listener pointer as an IOnStorageChange, which may come
		/// back as an invoker when the listener is a plain Java object.
		/// </summary>
		static void n_Remove_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageChange_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MStorage __this = global::Java.Lang.Object.GetObject<MStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.MM.Sdk.Storage.MStorage.IOnStorageChange p0 = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Storage.MStorage.IOnStorageChange> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Remove (p0);
		}
#pragma warning restore 0169
		/// <summary>
		/// Cached ID for remove, looked up on the MStorage class.
		/// </summary>
		static IntPtr id_remove_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageChange_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.storage']/class[@name='MStorage']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='com.tencent.mm.sdk.storage.MStorage.IOnStorageChange']]"
		[Register ("remove", "(Lcom/tencent/mm/sdk/storage/MStorage$IOnStorageChange;)V", "GetRemove_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageChange_Handler")]
		public virtual unsafe void Remove (global::Com.Tencent.MM.Sdk.Storage.MStorage.IOnStorageChange p0)
		{
			// The lookup mirrors Add, with the same parameter signature and a different method
			// name.
			if (id_remove_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageChange_ == IntPtr.Zero)
				id_remove_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageChange_ = JNIEnv.GetMethodID (class_ref, "remove", "(Lcom/tencent/mm/sdk/storage/MStorage$IOnStorageChange;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_remove_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageChange_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "remove", "(Lcom/tencent/mm/sdk/storage/MStorage$IOnStorageChange;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java removeLoadedListener callback.
		/// </summary>
		static Delegate cb_removeLoadedListener_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageLoaded_;
#pragma warning disable 0169
		static Delegate GetRemoveLoadedListener_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageLoaded_Handler ()
		{
			if (cb_removeLoadedListener_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageLoaded_ == null)
				cb_removeLoadedListener_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageLoaded_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveLoadedListener_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageLoaded_);
			return cb_removeLoadedListener_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageLoaded_;
		}

		/// <summary>
		/// Bridge for removeLoadedListener: it wraps both pointers without taking ownership and
		/// calls the virtual method.
		/// </summary>
		static void n_RemoveLoadedListener_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageLoaded_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MStorage __this = global::Java.Lang.Object.GetObject<MStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.MM.Sdk.Storage.MStorage.IOnStorageLoaded p0 = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Storage.MStorage.IOnStorageLoaded> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveLoadedListener (p0);
		}
#pragma warning restore 0169
		/// <summary>
		/// Cached ID for removeLoadedListener.
		/// </summary>
		static IntPtr id_removeLoadedListener_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageLoaded_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.storage']/class[@name='MStorage']/method[@name='removeLoadedListener' and count(parameter)=1 and parameter[1][@type='com.tencent.mm.sdk.storage.MStorage.IOnStorageLoaded']]"
		[Register ("removeLoadedListener", "(Lcom/tencent/mm/sdk/storage/MStorage$IOnStorageLoaded;)V", "GetRemoveLoadedListener_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageLoaded_Handler")]
		public virtual unsafe void RemoveLoadedListener (global::Com.Tencent.MM.Sdk.Storage.MStorage.IOnStorageLoaded p0)
		{
			// Looked up lazily on the MStorage class, then reused across instances.
			if (id_removeLoadedListener_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageLoaded_ == IntPtr.Zero)
				id_removeLoadedListener_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageLoaded_ = JNIEnv.GetMethodID (class_ref, "removeLoadedListener", "(Lcom/tencent/mm/sdk/storage/MStorage$IOnStorageLoaded;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_removeLoadedListener_Lcom_tencent_mm_sdk_storage_MStorage_IOnStorageLoaded_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeLoadedListener", "(Lcom/tencent/mm/sdk/storage/MStorage$IOnStorageLoaded;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java unlock callback.
		/// </summary>
		static Delegate cb_unlock;
#pragma warning disable 0169
		static Delegate GetUnlockHandler ()
		{
			if (cb_unlock == null)
				cb_unlock = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Unlock);
			return cb_unlock;
		}

		/// <summary>
		/// Bridge for unlock: it resolves the managed object and calls the virtual Unlock.
		/// </summary>
		static void n_Unlock (IntPtr jnienv, IntPtr native__this)
		{
			MStorage __this = global::Java.Lang.Object.GetObject<MStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Unlock ();
		}
#pragma warning restore 0169
		/// <summary>
		/// Cached ID for unlock with signature ()V.
		/// </summary>
		static IntPtr id_unlock;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.storage']/class[@name='MStorage']/method[@name='unlock' and count(parameter)=0]"
		[Register ("unlock", "()V", "GetUnlockHandler")]
		public virtual unsafe void Unlock ()
		{
			// Uses the same lookup and dispatch pattern as Lock.
			if (id_unlock == IntPtr.Zero)
				id_unlock = JNIEnv.GetMethodID (class_ref, "unlock", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_unlock);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "unlock", "()V"));
			} finally {
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.mm.sdk.storage']/class[@name='MStorage']/interface[@name='MStorage.IOnStorageChange']"
		[Register ("com/tencent/mm/sdk/storage/MStorage$IOnStorageChange", "", "Com.Tencent.MM.Sdk.Storage.MStorage/IOnStorageChangeInvoker")]
		public interface IOnStorageChange : global::Android.Runtime.IJavaObject, global::System.IDisposable {
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.storage']/class[@name='MStorage']/interface[@name='MStorage.IOnStorageChange']/method[@name='onNotifyChange' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("onNotifyChange", "(Ljava/lang/String;)V", "GetOnNotifyChange_Ljava_lang_String_Handler:Com.Tencent.MM.Sdk.Storage.MStorage/IOnStorageChangeInvoker, ShareSDKCol")]
			void OnNotifyChange (string p0);
		}

		/// <summary>
		/// Lets a Java object that implements the change-listener interface be used as a managed
		/// IOnStorageChange, with each call forwarded to Java through JNI.
		/// </summary>
		[global::Android.Runtime.Register ("com/tencent/mm/sdk/storage/MStorage$IOnStorageChange", DoNotGenerateAcw=true)]
		internal class IOnStorageChangeInvoker : global::Java.Lang.Object, IOnStorageChange {
			/// <summary>
			/// A global reference to the concrete Java class of the wrapped object, held per
			/// instance and released in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// A static reference to the interface type, read only by Validate for the instance-of
			/// check.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/tencent/mm/sdk/storage/MStorage$IOnStorageChange");

			/// <summary>
			/// Returns the managed IOnStorageChange for a Java handle, with transfer controlling
			/// who owns the reference.
			/// </summary>
			public static IOnStorageChange GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnStorageChange> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor stores the handle. If the object does not implement
			/// the interface, it throws InvalidCastException naming the actual Java class and the
			/// expected type.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.tencent.mm.sdk.storage.MStorage.IOnStorageChange"));
				return handle;
			}

			/// <summary>
			/// Zeroing class_ref after deleting it means a second Dispose skips the delete instead
			/// of freeing the global reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass returns a local reference that dies with the JNI frame, so it is
			/// promoted to a global reference and the local one is freed at once.
			/// </summary>
			public IOnStorageChangeInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Returns the wrapped object's concrete class rather than the interface, so method
			/// lookups resolve against the real implementation.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnStorageChangeInvoker); }
			}

			/// <summary>
			/// Cached delegate for onNotifyChange, reached through the Register attribute on the
			/// interface method.
			/// </summary>
			static Delegate cb_onNotifyChange_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetOnNotifyChange_Ljava_lang_String_Handler ()
			{
				if (cb_onNotifyChange_Ljava_lang_String_ == null)
					cb_onNotifyChange_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnNotifyChange_Ljava_lang_String_);
				return cb_onNotifyChange_Ljava_lang_String_;
			}

			/// <summary>
			/// Called when Java invokes onNotifyChange on a managed implementation. It copies the
			/// string argument and dispatches through the interface, so whichever class implements
			/// it receives the call.
			/// </summary>
			static void n_OnNotifyChange_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Tencent.MM.Sdk.Storage.MStorage.IOnStorageChange __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Storage.MStorage.IOnStorageChange> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnNotifyChange (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// An instance field rather than a static, matching class_ref, which is also held per
			/// instance.
			/// </summary>
			IntPtr id_onNotifyChange_Ljava_lang_String_;
			/// <summary>
			/// Converts the managed string to a Java string, calls onNotifyChange with a plain
			/// virtual call so the Java implementation runs, then frees the temporary reference.
			/// </summary>
			public unsafe void OnNotifyChange (string p0)
			{
				if (id_onNotifyChange_Ljava_lang_String_ == IntPtr.Zero)
					id_onNotifyChange_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onNotifyChange", "(Ljava/lang/String;)V");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				// The single argument is passed as one JValue holding the new string's local
				// reference.
				JNIEnv.CallVoidMethod (Handle, id_onNotifyChange_Ljava_lang_String_, new JValue (native_p0));
				JNIEnv.DeleteLocalRef (native_p0);
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.mm.sdk.storage']/class[@name='MStorage']/interface[@name='MStorage.IOnStorageLoaded']"
		[Register ("com/tencent/mm/sdk/storage/MStorage$IOnStorageLoaded", "", "Com.Tencent.MM.Sdk.Storage.MStorage/IOnStorageLoadedInvoker")]
		public interface IOnStorageLoaded : global::Android.Runtime.IJavaObject, global::System.IDisposable {
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.storage']/class[@name='MStorage']/interface[@name='MStorage.IOnStorageLoaded']/method[@name='onNotifyLoaded' and count(parameter)=0]"
			[Register ("onNotifyLoaded", "()V", "GetOnNotifyLoadedHandler:Com.Tencent.MM.Sdk.Storage.MStorage/IOnStorageLoadedInvoker, ShareSDKCol")]
			void OnNotifyLoaded ();
		}

		/// <summary>
		/// Lets a Java object that implements the load-listener interface be used as a managed
		/// IOnStorageLoaded; it is built the same way as the change-listener invoker.
		/// </summary>
		[global::Android.Runtime.Register ("com/tencent/mm/sdk/storage/MStorage$IOnStorageLoaded", DoNotGenerateAcw=true)]
		internal class IOnStorageLoadedInvoker : global::Java.Lang.Object, IOnStorageLoaded {
			/// <summary>
			/// A global reference to the wrapped object's concrete class, owned by this instance
			/// until Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// A static reference to the interface type, used only by Validate.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/tencent/mm/sdk/storage/MStorage$IOnStorageLoaded");

			public static IOnStorageLoaded GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnStorageLoaded> (handle, transfer);
			}

			/// <summary>
			/// Throws InvalidCastException before construction completes when the handle does not
			/// implement the load-listener interface.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.tencent.mm.sdk.storage.MStorage.IOnStorageLoaded"));
				return handle;
			}

			/// <summary>
			/// The global class reference is deleted once, and zeroing it makes a repeated Dispose
			/// a no-op for this field.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Turns the object's class into a global reference so it stays valid after this JNI
			/// frame ends.
			/// </summary>
			public IOnStorageLoadedInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnStorageLoadedInvoker); }
			}

			/// <summary>
			/// Cached delegate for the argument-free onNotifyLoaded callback.
			/// </summary>
			static Delegate cb_onNotifyLoaded;
#pragma warning disable 0169
			static Delegate GetOnNotifyLoadedHandler ()
			{
				if (cb_onNotifyLoaded == null)
					cb_onNotifyLoaded = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnNotifyLoaded);
				return cb_onNotifyLoaded;
			}

			/// <summary>
			/// Bridge for Java calls to onNotifyLoaded on a managed implementation; it resolves the
			/// object and calls the interface method.
			/// </summary>
			static void n_OnNotifyLoaded (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Tencent.MM.Sdk.Storage.MStorage.IOnStorageLoaded __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Storage.MStorage.IOnStorageLoaded> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnNotifyLoaded ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance method ID, looked up against this instance's class_ref on first use.
			/// </summary>
			IntPtr id_onNotifyLoaded;
			/// <summary>
			/// There is no argument to convert and no local reference to release, so the method
			/// only looks up the ID once and makes the call.
			/// </summary>
			public unsafe void OnNotifyLoaded ()
			{
				if (id_onNotifyLoaded == IntPtr.Zero)
					id_onNotifyLoaded = JNIEnv.GetMethodID (class_ref, "onNotifyLoaded", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onNotifyLoaded);
			}

		}

	}
}
