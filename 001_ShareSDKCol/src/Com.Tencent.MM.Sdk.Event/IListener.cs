/*
 * Lets .NET code subclass a Java abstract listener class and lets Java call into those subclasses
 * through JNI. When Java calls a registered method, it reaches the static n_ methods. Their
 * delegates are built lazily by the Get…Handler methods named in the Register attributes. Calls in
 * the other direction go through cached method IDs on the Java class. IListenerInvoker wraps Java
 * objects that have no managed subclass and forwards Callback back to Java. The class handle and
 * method IDs live in static fields shared by every instance.
 */
using System;

using Android.Runtime;
using Java.Interop;

using Java.Lang;

namespace Com.Tencent.MM.Sdk.Event {
	/// <summary>
	/// <para>External listener associated with the event. </para>
	/// </summary>
	/// <remarks><para>External listener associated with the event. </para></remarks>
	[global::Android.Runtime.Register ("com/tencent/mm/sdk/event/IListener", DoNotGenerateAcw=true)]
	public abstract partial class IListener : global::Java.Lang.Object {
		/// <summary>
		/// Filled by JNIEnv.FindClass on the first read of class_ref and reused on later reads.
		/// </summary>
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tencent/mm/sdk/event/IListener", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this marks where the binding ends, so Priority can tell
		/// whether the runtime type adds managed overrides.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IListener); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes over
		/// ownership of that handle.
		/// </summary>
		protected IListener (IntPtr javaReference, JniHandleOwnership transfer) :
			base (javaReference, transfer)
		{
		}

		static Delegate cb_getPriority;
		static IntPtr id_getPriority;
		public virtual int Priority {
			[Register ("getPriority", "()I", "GetGetPriorityHandler")]
			get {
				if (id_getPriority == IntPtr.Zero)
					id_getPriority = JNIEnv.GetMethodID (class_ref, "getPriority", "()I");
				// A plain virtual call suits an exact binding type. For a managed subclass, a
				// virtual call would dispatch back into the managed override through
				// n_GetPriority, so the Java implementation is called nonvirtually instead.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getPriority);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPriority", "()I"));
			}
		}

		private static Delegate GetGetPriorityHandler ()
		{
			// The delegate is created once and cached, so repeated registrations hand Java the
			// same instance.
			if (cb_getPriority == null)
				cb_getPriority = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPriority);
			return cb_getPriority;
		}

		private static int n_GetPriority (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the handle Java passes belongs to the JNI call frame,
			// so the wrapper must not release it.
			global::Com.Tencent.MM.Sdk.Event.IListener __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Event.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Priority;
		}

		static Delegate cb_callback_Lcom_tencent_mm_sdk_event_IEvent_;
		[Register ("callback", "(Lcom/tencent/mm/sdk/event/IEvent;)Z", "GetCallback_Lcom_tencent_mm_sdk_event_IEvent_Handler")]
		public abstract bool Callback (global::Com.Tencent.MM.Sdk.Event.IEvent p0);

		private static Delegate GetCallback_Lcom_tencent_mm_sdk_event_IEvent_Handler ()
		{
			if (cb_callback_Lcom_tencent_mm_sdk_event_IEvent_ == null)
				cb_callback_Lcom_tencent_mm_sdk_event_IEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Callback_Lcom_tencent_mm_sdk_event_IEvent_);
			return cb_callback_Lcom_tencent_mm_sdk_event_IEvent_;
		}

		private static bool n_Callback_Lcom_tencent_mm_sdk_event_IEvent_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.MM.Sdk.Event.IListener __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Event.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.MM.Sdk.Event.IEvent p0 = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Event.IEvent>(native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed override's bool is returned to Java as the callback's result.
			bool __ret = __this.Callback (p0);
			return __ret;
		}

		private static IntPtr id_ctor_I;
		[Register (".ctor", "(I)V", "")]
		public IListener (int p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a peer when a handle is already present, for example when the object
			// is being built on behalf of an existing Java instance.
			if (Handle != IntPtr.Zero)
				return;

			// For managed subclasses, the Java peer is created for the subclass's own Java type,
			// using its constructor with the same (I)V signature.
			if (GetType () != typeof (IListener)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(I)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(I)V", new JValue (p0));
				return;
			}

			// The constructor ID is cached like the method IDs and used for both the start and
			// finish steps of creation.
			if (id_ctor_I == IntPtr.Zero)
				id_ctor_I = JNIEnv.GetMethodID (class_ref, "<init>", "(I)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_I, new JValue (p0)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_I, new JValue (p0));
		}
	}

	[global::Android.Runtime.Register ("com/tencent/mm/sdk/event/IListener", DoNotGenerateAcw=true)]
	internal class IListenerInvoker : IListener {

		/// <summary>
		/// Used to wrap Java instances of this type that surface in managed code without a managed
		/// subclass.
		/// </summary>
		public IListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Because GetType equals this type, the inherited Priority takes the plain virtual-call
		/// path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (IListenerInvoker); }
		}

		static IntPtr id_callback_Lcom_tencent_mm_sdk_event_IEvent_;
		[Register ("callback", "(Lcom/tencent/mm/sdk/event/IEvent;)Z", "GetCallback_Lcom_tencent_mm_sdk_event_IEvent_Handler")]
		public override bool Callback (global::Com.Tencent.MM.Sdk.Event.IEvent p0)
		{
			if (id_callback_Lcom_tencent_mm_sdk_event_IEvent_ == IntPtr.Zero)
				id_callback_Lcom_tencent_mm_sdk_event_IEvent_ = JNIEnv.GetMethodID (class_ref, "callback", "(Lcom/tencent/mm/sdk/event/IEvent;)Z");
			// Calls the Java implementation directly rather than the managed path, so no override
			// is involved.
			bool __ret = JNIEnv.CallBooleanMethod(Handle, id_callback_Lcom_tencent_mm_sdk_event_IEvent_, new JValue (p0));
			return __ret;
		}

	}

}
