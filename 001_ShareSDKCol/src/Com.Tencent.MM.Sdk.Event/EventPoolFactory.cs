/*
 * Exposes a Java event-pool factory to .NET through JNI. The static Impl property reads or
 * replaces the pool held on the Java side by calling its static getImpl and setImpl methods.
 * IEventPool describes the pool's add, remove, publish, asyncPublish and release operations, and
 * calls cross in both directions. A Java pool with no managed peer is wrapped in
 * IEventPoolInvoker, which looks up Java method IDs on the object's own class, packs arguments
 * into JValue arrays and invokes them. For a managed class implementing IEventPool, the Register
 * attributes point Java at the invoker's static Get...Handler methods, whose delegates turn
 * incoming JNI calls into managed calls.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace Com.Tencent.MM.Sdk.Event {
	/// <summary>
	/// <para>事件池工厂。<br></br>
	///  EventPoolFactory 提供接口，通过接口可获取到 IEventPool 实例。<br></br>
	///  ( 在简单型应用中直接使用 EventPoolFactory.getImpl() 可获得一个简单的 IEventPool 实现 )
	///  在复杂应用中可自行生成一个类实现接口 IEventPool ，并通过 EventPoolFactory.setImpl() 设置给 EventPoolFactory , 之后所有的调用均会
	///  被重定向会设置的 IEventPool 实现。</para>
	/// </summary>
	/// <remarks>
	/// <para>事件池工厂。<br></br>
	///  EventPoolFactory 提供接口，通过接口可获取到 IEventPool 实例。<br></br>
	///  ( 在简单型应用中直接使用 EventPoolFactory.getImpl() 可获得一个简单的 IEventPool 实现 )
	///  在复杂应用中可自行生成一个类实现接口 IEventPool ，并通过 EventPoolFactory.setImpl() 设置给 EventPoolFactory , 之后所有的调用均会
	///  被重定向会设置的 IEventPool 实现。</para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/tencent/mm/sdk/event/EventPoolFactory", DoNotGenerateAcw=true)]
	public sealed class EventPoolFactory : global::Java.Lang.Object {


		/// <summary>
		/// Holds the Java class reference once FindClass has resolved it. The ref parameter lets
		/// the lookup run only while the field is still zero, so later reads of class_ref reuse the
		/// cached handle.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tencent/mm/sdk/event/EventPoolFactory", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the Java.Lang.Object base the Java class and
		/// managed type this wrapper is bound to. The base uses them to tell an instance of exactly
		/// this type from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (EventPoolFactory); }
		}

		/// <summary>
		/// Wraps an existing Java object handle without creating a new Java instance; transfer says
		/// whether this wrapper takes over the reference.
		/// </summary>
		internal EventPoolFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Caches the JNI method ID of the Java no-argument constructor after its first lookup.
		/// </summary>
		static IntPtr id_ctor;
		/// <java-name>
		/// EventPoolFactory
		/// </java-name>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public EventPoolFactory () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the base constructor already attached a Java object, so
			// creating a second one would leave an orphan.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass must get a Java instance of its own registered Java type, so
			// creation goes by GetType() and not by the fixed EventPoolFactory class.
			if (GetType () != typeof (EventPoolFactory)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}
			// For exactly this type, the constructor ID is looked up once on class_ref. The new
			// local reference is handed over with TransferLocalRef, so the wrapper owns it from
			// then on.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}


		/// <summary>
		/// Static method IDs for getImpl and setImpl, each filled on first use by the matching
		/// accessor and reused afterwards.
		/// </summary>
		static IntPtr id_getImpl;
		static IntPtr id_setImpl_Lcom_tencent_mm_sdk_event_EventPoolFactory_IEventPool_;
		/// <summary>
		/// <para>获得配置的事件池实例。<br></br>
		///  如果未配置，系统使用默认配置。<br></br>
		///  默认配置下，事件池可用，事件发送默认使用同步发送。<br></br>
		///  默认配置适用于小型应用。<br></br>
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>配置事件池。<br></br>
		///  配置的事件池将会被 EventPoolFactory 使用。<br></br>
		///  默认配置下，事件池可用，事件发送默认使用同步发送。<br></br>
		///  开发者也可以喜欢的自己的的实现。<br></br>
		/// </para>
		/// </remarks>
		/// <returns>
		///  从 EventPoolFactory 获取的事件池实例。
		/// </returns>
		/// <java-name>
		/// getImpl
		/// </java-name>
		public static unsafe global::Com.Tencent.MM.Sdk.Event.EventPoolFactory.IEventPool Impl {
			[global::Android.Runtime.Register ("getImpl", "()Lcom/tencent/mm/sdk/event/EventPoolFactory$IEventPool;", "GetGetImplHandler")]
			get {
				// getImpl has the signature ()L...$IEventPool;, so it takes no arguments and
				// returns the configured pool object.
				if (id_getImpl == IntPtr.Zero)
					id_getImpl = JNIEnv.GetStaticMethodID (class_ref, "getImpl", "()Lcom/tencent/mm/sdk/event/EventPoolFactory$IEventPool;");
				try {
					// The returned local reference is handed to GetObject with TransferLocalRef.
					// GetObject either finds the existing managed peer or builds an
					// IEventPoolInvoker, as named in IEventPool's Register attribute.
					return global::Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Event.EventPoolFactory.IEventPool> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getImpl), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setImpl", "(Lcom/tencent/mm/sdk/event/EventPoolFactory$IEventPool;)V", "GetSetImpl_Lcom_tencent_mm_sdk_event_EventPoolFactory_IEventPool_Handler")]
			set {
				// The setter resolves setImpl once and passes the new pool as the single JValue
				// argument. The Java side then uses it for all later getImpl calls.
				if (id_setImpl_Lcom_tencent_mm_sdk_event_EventPoolFactory_IEventPool_ == IntPtr.Zero)
					id_setImpl_Lcom_tencent_mm_sdk_event_EventPoolFactory_IEventPool_ = JNIEnv.GetStaticMethodID (class_ref, "setImpl", "(Lcom/tencent/mm/sdk/event/EventPoolFactory$IEventPool;)V");
				try {
					// The argument array is one slot long and lives on the stack only for the
					// duration of the call.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					JNIEnv.CallStaticVoidMethod  (class_ref, id_setImpl_Lcom_tencent_mm_sdk_event_EventPoolFactory_IEventPool_, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Stands in for any Java object that implements EventPoolFactory$IEventPool but has no
		/// managed peer, and forwards each interface method to Java through JNI.
		/// </summary>
		[global::Android.Runtime.Register ("com/tencent/mm/sdk/event/EventPoolFactory$IEventPool", DoNotGenerateAcw=true)]
		internal class IEventPoolInvoker : global::Java.Lang.Object, global::Com.Tencent.MM.Sdk.Event.EventPoolFactory.IEventPool {

			/// <summary>
			/// Static class reference for the interface itself. Validate uses it to reject handles
			/// whose objects do not implement the interface.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/tencent/mm/sdk/event/EventPoolFactory$IEventPool");

			/// <summary>
			/// Global reference to the concrete runtime class of the wrapped object. Method IDs are
			/// looked up on this class, which is why the ID fields below are per instance and not
			/// static.
			/// </summary>
			IntPtr class_ref;

			public static Com.Tencent.MM.Sdk.Event.EventPoolFactory.IEventPool GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Event.EventPoolFactory.IEventPool> (handle, transfer);
			}

			/// <summary>
			/// Runs as an argument to the base constructor, so a wrong-typed handle throws
			/// InvalidCastException before any wrapper state is set up. The message names the
			/// object's actual Java class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.tencent.mm.sdk.event.EventPoolFactory.IEventPool"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Frees the global class reference taken in the constructor. Setting the field to
				// zero afterwards keeps a repeated Dispose from deleting it twice.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Turns the local class reference from GetObjectClass into a global one so it outlives
			/// the current JNI frame, then drops the local copy.
			/// </summary>
			public IEventPoolInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IEventPoolInvoker); }
			}

			/// <summary>
			/// Delegate cache for the Java-to-managed add callback; it is built once and kept in
			/// the static field for reuse.
			/// </summary>
			static Delegate cb_add_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_;
			#pragma warning disable 0169
			/// <summary>
			/// Named in the Register attribute of IEventPool.Add. When a managed class implements
			/// the interface, the runtime calls this to get the native entry point for Java's add.
			/// </summary>
			static Delegate GetAdd_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_Handler ()
			{
				if (cb_add_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_ == null)
					cb_add_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_Add_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_);
				return cb_add_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_;
			}

			/// <summary>
			/// Runs when Java calls add on a managed implementation. Both the receiver and the
			/// arguments are wrapped with DoNotTransfer because the JNI caller still owns those
			/// local references.
			/// </summary>
			static bool n_Add_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Tencent.MM.Sdk.Event.EventPoolFactory.IEventPool __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Event.EventPoolFactory.IEventPool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Tencent.MM.Sdk.Event.IListener p1 = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Event.IListener> (native_p1, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.Add (p0, p1);
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// Per-instance ID for add, looked up on this object's own class the first time Add is
			/// called.
			/// </summary>
			IntPtr id_add_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_;
			public unsafe bool Add (string p0, global::Com.Tencent.MM.Sdk.Event.IListener p1)
			{
				if (id_add_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_ == IntPtr.Zero)
					id_add_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_ = JNIEnv.GetMethodID (class_ref, "add", "(Ljava/lang/String;Lcom/tencent/mm/sdk/event/IListener;)Z");
				// The managed string becomes a new Java string as a local reference; the listener
				// is passed as its existing Java handle.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				bool __ret = JNIEnv.CallBooleanMethod (Handle, id_add_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_, __args);
				// The string reference was created here, so it is deleted right after the call;
				// the Java boolean result is returned unchanged.
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

			static Delegate cb_asyncPublish_Lcom_tencent_mm_sdk_event_IEvent_;
			#pragma warning disable 0169
			static Delegate GetAsyncPublish_Lcom_tencent_mm_sdk_event_IEvent_Handler ()
			{
				if (cb_asyncPublish_Lcom_tencent_mm_sdk_event_IEvent_ == null)
					cb_asyncPublish_Lcom_tencent_mm_sdk_event_IEvent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AsyncPublish_Lcom_tencent_mm_sdk_event_IEvent_);
				return cb_asyncPublish_Lcom_tencent_mm_sdk_event_IEvent_;
			}

			/// <summary>
			/// Native entry for the one-argument asyncPublish. It wraps the Java event as IEvent
			/// and forwards it to the managed implementation.
			/// </summary>
			static void n_AsyncPublish_Lcom_tencent_mm_sdk_event_IEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Tencent.MM.Sdk.Event.EventPoolFactory.IEventPool __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Event.EventPoolFactory.IEventPool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Tencent.MM.Sdk.Event.IEvent p0 = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Event.IEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.AsyncPublish (p0);
			}
			#pragma warning restore 0169

			IntPtr id_asyncPublish_Lcom_tencent_mm_sdk_event_IEvent_;
			public unsafe void AsyncPublish (global::Com.Tencent.MM.Sdk.Event.IEvent p0)
			{
				// The one-argument asyncPublish takes only the event; the overload below also
				// passes an android.os.Looper.
				if (id_asyncPublish_Lcom_tencent_mm_sdk_event_IEvent_ == IntPtr.Zero)
					id_asyncPublish_Lcom_tencent_mm_sdk_event_IEvent_ = JNIEnv.GetMethodID (class_ref, "asyncPublish", "(Lcom/tencent/mm/sdk/event/IEvent;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_asyncPublish_Lcom_tencent_mm_sdk_event_IEvent_, __args);
			}

			static Delegate cb_asyncPublish_Lcom_tencent_mm_sdk_event_IEvent_Landroid_os_Looper_;
			#pragma warning disable 0169
			static Delegate GetAsyncPublish_Lcom_tencent_mm_sdk_event_IEvent_Landroid_os_Looper_Handler ()
			{
				if (cb_asyncPublish_Lcom_tencent_mm_sdk_event_IEvent_Landroid_os_Looper_ == null)
					cb_asyncPublish_Lcom_tencent_mm_sdk_event_IEvent_Landroid_os_Looper_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AsyncPublish_Lcom_tencent_mm_sdk_event_IEvent_Landroid_os_Looper_);
				return cb_asyncPublish_Lcom_tencent_mm_sdk_event_IEvent_Landroid_os_Looper_;
			}

			static void n_AsyncPublish_Lcom_tencent_mm_sdk_event_IEvent_Landroid_os_Looper_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Tencent.MM.Sdk.Event.EventPoolFactory.IEventPool __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Event.EventPoolFactory.IEventPool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Tencent.MM.Sdk.Event.IEvent p0 = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Event.IEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
				// The Looper argument is wrapped the same way as the event and passed through to
				// the two-argument managed overload.
				global::Android.OS.Looper p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Looper> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.AsyncPublish (p0, p1);
			}
			#pragma warning restore 0169

			IntPtr id_asyncPublish_Lcom_tencent_mm_sdk_event_IEvent_Landroid_os_Looper_;
			public unsafe void AsyncPublish (global::Com.Tencent.MM.Sdk.Event.IEvent p0, global::Android.OS.Looper p1)
			{
				// The JNI signature is what picks this overload, since both overloads share the
				// Java name asyncPublish.
				if (id_asyncPublish_Lcom_tencent_mm_sdk_event_IEvent_Landroid_os_Looper_ == IntPtr.Zero)
					id_asyncPublish_Lcom_tencent_mm_sdk_event_IEvent_Landroid_os_Looper_ = JNIEnv.GetMethodID (class_ref, "asyncPublish", "(Lcom/tencent/mm/sdk/event/IEvent;Landroid/os/Looper;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod  (Handle, id_asyncPublish_Lcom_tencent_mm_sdk_event_IEvent_Landroid_os_Looper_, __args);
			}

			static Delegate cb_publish_Lcom_tencent_mm_sdk_event_IEvent_;
			#pragma warning disable 0169
			static Delegate GetPublish_Lcom_tencent_mm_sdk_event_IEvent_Handler ()
			{
				if (cb_publish_Lcom_tencent_mm_sdk_event_IEvent_ == null)
					cb_publish_Lcom_tencent_mm_sdk_event_IEvent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Publish_Lcom_tencent_mm_sdk_event_IEvent_);
				return cb_publish_Lcom_tencent_mm_sdk_event_IEvent_;
			}

			/// <summary>
			/// Native entry for publish. It wraps the event and calls the managed Publish.
			/// </summary>
			static void n_Publish_Lcom_tencent_mm_sdk_event_IEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Tencent.MM.Sdk.Event.EventPoolFactory.IEventPool __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Event.EventPoolFactory.IEventPool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Tencent.MM.Sdk.Event.IEvent p0 = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Event.IEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Publish (p0);
			}
			#pragma warning restore 0169

			IntPtr id_publish_Lcom_tencent_mm_sdk_event_IEvent_;
			public unsafe void Publish (global::Com.Tencent.MM.Sdk.Event.IEvent p0)
			{
				// publish is called through CallVoidMethod with one event argument and returns
				// nothing.
				if (id_publish_Lcom_tencent_mm_sdk_event_IEvent_ == IntPtr.Zero)
					id_publish_Lcom_tencent_mm_sdk_event_IEvent_ = JNIEnv.GetMethodID (class_ref, "publish", "(Lcom/tencent/mm/sdk/event/IEvent;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_publish_Lcom_tencent_mm_sdk_event_IEvent_, __args);
			}

			static Delegate cb_release_I;
			#pragma warning disable 0169
			static Delegate GetRelease_IHandler ()
			{
				if (cb_release_I == null)
					cb_release_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_Release_I);
				return cb_release_I;
			}

			/// <summary>
			/// Native entry for release. The int arrives as a plain value, so only the receiver
			/// needs wrapping.
			/// </summary>
			static void n_Release_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Tencent.MM.Sdk.Event.EventPoolFactory.IEventPool __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Event.EventPoolFactory.IEventPool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Release (p0);
			}
			#pragma warning restore 0169

			IntPtr id_release_I;
			public unsafe void Release (int p0)
			{
				// release takes a Java int ((I)V), packed directly into the JValue with no
				// reference to free.
				if (id_release_I == IntPtr.Zero)
					id_release_I = JNIEnv.GetMethodID (class_ref, "release", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_release_I, __args);
			}

			static Delegate cb_remove_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_;
			#pragma warning disable 0169
			static Delegate GetRemove_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_Handler ()
			{
				if (cb_remove_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_ == null)
					cb_remove_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_Remove_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_);
				return cb_remove_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_;
			}

			/// <summary>
			/// Native entry for remove, built like the add callback: the string is copied into a
			/// managed string, the listener is wrapped, and the managed boolean result goes back to
			/// Java.
			/// </summary>
			static bool n_Remove_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Tencent.MM.Sdk.Event.EventPoolFactory.IEventPool __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Event.EventPoolFactory.IEventPool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Tencent.MM.Sdk.Event.IListener p1 = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Event.IListener> (native_p1, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.Remove (p0, p1);
				return __ret;
			}
			#pragma warning restore 0169

			IntPtr id_remove_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_;
			public unsafe bool Remove (string p0, global::Com.Tencent.MM.Sdk.Event.IListener p1)
			{
				// Mirrors Add: resolve the ID once, create a temporary Java string for p0, call,
				// delete that string, and return Java's boolean.
				if (id_remove_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_ == IntPtr.Zero)
					id_remove_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_ = JNIEnv.GetMethodID (class_ref, "remove", "(Ljava/lang/String;Lcom/tencent/mm/sdk/event/IListener;)Z");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				bool __ret = JNIEnv.CallBooleanMethod (Handle, id_remove_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

		}

		/// <summary>
		/// The third Register argument names IEventPoolInvoker as the wrapper type. Every member's
		/// Register entry names its Get...Handler, which connects managed implementations to Java
		/// callers.
		/// </summary>
		[global::Android.Runtime.Register ("com/tencent/mm/sdk/event/EventPoolFactory$IEventPool", "", "Com.Tencent.MM.Sdk.Event.EventPoolFactory/IEventPoolInvoker")]
		public interface IEventPool : IJavaObject {


			/// <java-name>
			/// add
			/// </java-name>
			[global::Android.Runtime.Register ("add", "(Ljava/lang/String;Lcom/tencent/mm/sdk/event/IListener;)Z", "GetAdd_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_Handler:Com.Tencent.MM.Sdk.Event.EventPoolFactory/IEventPoolInvoker, ShareSDKCol")]
			bool Add (string p0, global::Com.Tencent.MM.Sdk.Event.IListener p1);


			/// <java-name>
			/// asyncPublish
			/// </java-name>
			[global::Android.Runtime.Register ("asyncPublish", "(Lcom/tencent/mm/sdk/event/IEvent;)V", "GetAsyncPublish_Lcom_tencent_mm_sdk_event_IEvent_Handler:Com.Tencent.MM.Sdk.Event.EventPoolFactory/IEventPoolInvoker, ShareSDKCol")]
			void AsyncPublish (global::Com.Tencent.MM.Sdk.Event.IEvent p0);


			/// <java-name>
			/// asyncPublish
			/// </java-name>
			[global::Android.Runtime.Register ("asyncPublish", "(Lcom/tencent/mm/sdk/event/IEvent;Landroid/os/Looper;)V", "GetAsyncPublish_Lcom_tencent_mm_sdk_event_IEvent_Landroid_os_Looper_Handler:Com.Tencent.MM.Sdk.Event.EventPoolFactory/IEventPoolInvoker, ShareSDKCol")]
			void AsyncPublish (global::Com.Tencent.MM.Sdk.Event.IEvent p0, global::Android.OS.Looper p1);


			/// <java-name>
			/// publish
			/// </java-name>
			[global::Android.Runtime.Register ("publish", "(Lcom/tencent/mm/sdk/event/IEvent;)V", "GetPublish_Lcom_tencent_mm_sdk_event_IEvent_Handler:Com.Tencent.MM.Sdk.Event.EventPoolFactory/IEventPoolInvoker, ShareSDKCol")]
			void Publish (global::Com.Tencent.MM.Sdk.Event.IEvent p0);


			/// <java-name>
			/// release
			/// </java-name>
			[global::Android.Runtime.Register ("release", "(I)V", "GetRelease_IHandler:Com.Tencent.MM.Sdk.Event.EventPoolFactory/IEventPoolInvoker, ShareSDKCol")]
			void Release (int p0);


			/// <java-name>
			/// remove
			/// </java-name>
			[global::Android.Runtime.Register ("remove", "(Ljava/lang/String;Lcom/tencent/mm/sdk/event/IListener;)Z", "GetRemove_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_Handler:Com.Tencent.MM.Sdk.Event.EventPoolFactory/IEventPoolInvoker, ShareSDKCol")]
			bool Remove (string p0, global::Com.Tencent.MM.Sdk.Event.IListener p1);

		}
	}
}
