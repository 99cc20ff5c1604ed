/*
 * Binds the Java event interface com/tencent/mm/sdk/event/IEvent to .NET. IEvent exposes an
 * event's id, ordering flag and scope, plus the completion callback oncomplete. IEventInvoker
 * wraps Java event objects that have no managed peer and forwards each member through JNI with
 * method IDs cached per instance. Its static n_ methods carry Java calls into managed
 * implementations.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.MM.Sdk.Event {
	[Register ("com/tencent/mm/sdk/event/IEvent", "", "Com.Tencent.MM.Sdk.Event.IEventInvoker")]
	public partial interface IEvent : IJavaObject {

		/// <summary>
		/// Read-only; backed by the Java getter getId, which returns a String.
		/// </summary>
		string Id { [Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler:Com.Tencent.MM.Sdk.Event.IEventInvoker, 001_ShareSDKCol")] get; }

		/// <summary>
		/// Backed by the Java boolean getter isOrder.
		/// </summary>
		bool IsOrder { [Register ("isOrder", "()Z", "GetIsOrderHandler:Com.Tencent.MM.Sdk.Event.IEventInvoker, 001_ShareSDKCol")] get; }

		/// <summary>
		/// The scope is a String here, while Event declares its scope constants as ints.
		/// </summary>
		string Scope { [Register ("getScope", "()Ljava/lang/String;", "GetGetScopeHandler:Com.Tencent.MM.Sdk.Event.IEventInvoker, 001_ShareSDKCol")] get; }

		/// <summary>
		/// Maps to the Java void method oncomplete, which takes no arguments.
		/// </summary>
		[Register ("oncomplete", "()V", "GetOncompleteHandler:Com.Tencent.MM.Sdk.Event.IEventInvoker, 001_ShareSDKCol")]
		void Oncomplete ();
	}


	/// <summary>
	/// <para>事件接口。<br></br>
	///  EventPool 内部使用事件类型为 IEvent 。<br></br>
	/// </para>
	/// </summary>
	/// <java-name>
	/// com/tencent/mm/sdk/event/IEvent
	/// </java-name>
	[global::Android.Runtime.Register ("com/tencent/mm/sdk/event/IEvent", DoNotGenerateAcw=true)]
	internal class IEventInvoker : global::Java.Lang.Object, global::Com.Tencent.MM.Sdk.Event.IEvent {

		/// <summary>
		/// Class reference for the interface, used only by Validate to check that a handle
		/// implements IEvent.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/tencent/mm/sdk/event/IEvent");

		/// <summary>
		/// Global reference to the wrapped object's concrete class, released in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static global::Com.Tencent.MM.Sdk.Event.IEvent GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Event.IEvent> (handle, transfer);
		}

		/// <summary>
		/// Evaluated before the base constructor runs, so a handle of the wrong type throws
		/// InvalidCastException and no wrapper is created.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.tencent.mm.sdk.event.IEvent"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing the field after deletion keeps a second Dispose from releasing the same
			// global reference again.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Promotes the object's class to a global reference and drops the temporary local one.
		/// </summary>
		public IEventInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IEventInvoker); }
		}

#pragma warning disable 0649
		/// <summary>
		/// Holds the delegate that lets Java call getId on a managed IEvent; it is created once.
		/// </summary>
		static Delegate cb_getId;
		#pragma warning disable 0169
		static Delegate GetGetIdHandler ()
		{
			if (cb_getId == null)
				cb_getId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetId);
			return cb_getId;
		}

		/// <summary>
		/// Reads Id from the managed implementation and returns it to Java as a newly created Java
		/// string.
		/// </summary>
		static IntPtr n_GetId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.MM.Sdk.Event.IEvent __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Event.IEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Id);
		}
		#pragma warning restore 0169

		IntPtr id_getId;
		/// <summary>
		/// <para>获得事件的 id 类型 </para>
		/// </summary>
		/// <java-name>
		/// getId
		/// </java-name>
		public string Id {
			get {
				if (id_getId == IntPtr.Zero)
					id_getId = JNIEnv.GetMethodID (class_ref, "getId", "()Ljava/lang/String;");
				try {
					// CallObjectMethod returns a local reference. GetString copies it into a
					// managed string, and TransferLocalRef lets that step delete the reference.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getId), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_isOrder;
		#pragma warning disable 0169
		static Delegate GetIsOrderHandler ()
		{
			if (cb_isOrder == null)
				cb_isOrder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsOrder);
			return cb_isOrder;
		}

		/// <summary>
		/// Returns the managed IsOrder value straight to Java as a JNI boolean.
		/// </summary>
		static bool n_IsOrder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.MM.Sdk.Event.IEvent __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Event.IEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsOrder;
		}
		#pragma warning restore 0169

		IntPtr id_isOrder;
		/// <summary>
		/// <para>是否为顺序事件，默认为异步顺序的事件。<br></br>
		///  开发者可通过接口来判断并实行需要的处理。<br></br>
		/// </para>
		/// </summary>
		/// <java-name>
		/// isOrder
		/// </java-name>
		public bool IsOrder {
			get {
				if (id_isOrder == IntPtr.Zero)
					id_isOrder = JNIEnv.GetMethodID (class_ref, "isOrder", "()Z");
				try {
					return JNIEnv.CallBooleanMethod (Handle, id_isOrder);
				} finally {
				}
			}
		}

		static Delegate cb_getScope;
		#pragma warning disable 0169
		static Delegate GetGetScopeHandler ()
		{
			if (cb_getScope == null)
				cb_getScope = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetScope);
			return cb_getScope;
		}

		static IntPtr n_GetScope (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.MM.Sdk.Event.IEvent __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Event.IEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Like n_GetId, this builds a fresh Java string from the managed Scope value for the
			// Java caller.
			return JNIEnv.NewString (__this.Scope);
		}
		#pragma warning restore 0169

		IntPtr id_getScope;
		/// <summary>
		/// <para>获得事件范围，本事件影响的范围。<br></br>
		///  note: 范围有三个默认范围（会话，应用，永久），事件池可支持自定义的范围。开发者可以自定义相应的的范围。<br></br>
		/// </para>
		/// </summary>
		/// <java-name>
		/// getScope
		/// </java-name>
		public string Scope {
			get {
				if (id_getScope == IntPtr.Zero)
					id_getScope = JNIEnv.GetMethodID (class_ref, "getScope", "()Ljava/lang/String;");
				try {
					// Same read pattern as Id: call getScope, then convert the returned local
					// string reference and release it.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getScope), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_oncomplete;
		#pragma warning disable 0169
		static Delegate GetOncompleteHandler ()
		{
			if (cb_oncomplete == null)
				cb_oncomplete = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Oncomplete);
			return cb_oncomplete;
		}

		static void n_Oncomplete (IntPtr jnienv, IntPtr native__this)
		{
			// Wraps the Java receiver without taking ownership and runs the managed Oncomplete.
			global::Com.Tencent.MM.Sdk.Event.IEvent __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Event.IEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Oncomplete ();
		}
		#pragma warning restore 0169

		IntPtr id_oncomplete;
		/// <summary>
		/// <para>事件处理完毕接口。<br></br>
		///  事件处理完成，可以通知事件主题。<br></br>
		/// </para>
		/// </summary>
		/// <java-name>
		/// oncomplete
		/// </java-name>
		public void Oncomplete ()
		{
			// The oncomplete ID is looked up once per wrapper; the call passes no arguments and
			// expects no result.
			if (id_oncomplete == IntPtr.Zero)
				id_oncomplete = JNIEnv.GetMethodID (class_ref, "oncomplete", "()V");
			try {

				JNIEnv.CallVoidMethod  (Handle, id_oncomplete);
			} finally {
			}
		}
	}
}
