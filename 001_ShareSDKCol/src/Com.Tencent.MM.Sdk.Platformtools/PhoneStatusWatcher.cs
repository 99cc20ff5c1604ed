/*
 * Exposes a Java phone-status watcher class to .NET code. Each instance member caches a JNI method
 * ID on first use and forwards the call to the wrapped Java object, and IsCalling calls a static
 * Java method. The n_ methods and their Get...Handler factories let Java call back into managed
 * overrides. The nested IPhoneCallListener has two managed sides: an invoker that wraps a Java
 * listener so managed code can call onPhoneCall on it, and an implementor, a Java-visible object
 * that turns onPhoneCall calls into .NET EventHandler invocations. The PhoneCall event creates
 * that implementor lazily, holds it weakly, and registers it through AddPhoneCallListener and
 * RemovePhoneCallListener.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.MM.Sdk.Platformtools
{
    /// <summary>
    /// Java class wrapper for <c>com.tencent.mm.sdk.platformtools.PhoneStatusWatcher</c>.
    /// </summary>
    [global::Android.Runtime.Register ("com/tencent/mm/sdk/platformtools/PhoneStatusWatcher", DoNotGenerateAcw=true)]
    public class PhoneStatusWatcher : global::Java.Lang.Object {
        /// <summary>
        /// Cached JNI class reference. The FindClass overload that takes it by ref looks the class
        /// up only while it is still zero and reuses the stored value afterwards, so every member
        /// here shares one lookup.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/tencent/mm/sdk/platformtools/PhoneStatusWatcher", ref java_class_handle);
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
        /// wrapper binds directly. The methods below compare GetType() with ThresholdType to choose
        /// between a virtual and a nonvirtual Java call.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (PhoneStatusWatcher); }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists; transfer decides whether
        /// this wrapper takes over the passed JNI reference or leaves it with the caller.
        /// </summary>
        protected PhoneStatusWatcher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Method ID of the Java no-argument constructor, looked up once and only on the exact-type
        /// path below.
        /// </summary>
        static IntPtr id_ctor;
        [Register (".ctor", "()V", "")]
        public PhoneStatusWatcher ()
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means the Java object already exists and only its managed peer is
            // being built, so creating another Java instance here would orphan one of them.
            if (Handle != IntPtr.Zero)
                return;

            // For a managed subclass the Java object must be built from the subclass's own Java
            // type, not from class_ref, so that Java calls to overridden methods reach the n_
            // callbacks and then the managed overrides.
            if (GetType () != typeof (PhoneStatusWatcher)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "()V");
                return;
            }

            // Exact-type path: construct a plain instance of the bound Java class with the cached
            // constructor ID.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor), 
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
        }

        /// <summary>
        /// Static method ID cached on first read. The property itself caches nothing, so every read
        /// asks Java again.
        /// </summary>
        static IntPtr id_isCalling;
        public static bool IsCalling {
            [Register ("isCalling", "()Z", "GetIsCallingHandler")]
            get {
                if (id_isCalling == IntPtr.Zero)
                    id_isCalling = JNIEnv.GetStaticMethodID (class_ref, "isCalling", "()Z");
                return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isCalling);
            }
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed path. The Register attribute on
        /// AddPhoneCallListener names the Get...Handler method, which the runtime calls when it
        /// registers a managed override, so the delegate is built at most once.
        /// </summary>
        static Delegate cb_addPhoneCallListener_Lcom_tencent_mm_sdk_platformtools_PhoneStatusWatcher_PhoneCallListener_;
#pragma warning disable 0169
        static Delegate GetAddPhoneCallListener_Lcom_tencent_mm_sdk_platformtools_PhoneStatusWatcher_PhoneCallListener_Handler ()
        {
            if (cb_addPhoneCallListener_Lcom_tencent_mm_sdk_platformtools_PhoneStatusWatcher_PhoneCallListener_ == null)
                cb_addPhoneCallListener_Lcom_tencent_mm_sdk_platformtools_PhoneStatusWatcher_PhoneCallListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddPhoneCallListener_Lcom_tencent_mm_sdk_platformtools_PhoneStatusWatcher_PhoneCallListener_);
            return cb_addPhoneCallListener_Lcom_tencent_mm_sdk_platformtools_PhoneStatusWatcher_PhoneCallListener_;
        }

        /// <summary>
        /// Called from Java when a managed subclass overrides this method. It resolves the managed
        /// peers of the receiver and the listener without taking ownership of either reference
        /// (DoNotTransfer), then makes a virtual call so the subclass override runs.
        /// </summary>
        static void n_AddPhoneCallListener_Lcom_tencent_mm_sdk_platformtools_PhoneStatusWatcher_PhoneCallListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Tencent.MM.Sdk.Platformtools.PhoneStatusWatcher __this = global::Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Platformtools.PhoneStatusWatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Com.Tencent.MM.Sdk.Platformtools.PhoneStatusWatcher.IPhoneCallListener p0 = global::Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Platformtools.PhoneStatusWatcher.IPhoneCallListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.AddPhoneCallListener (p0);
        }
#pragma warning restore 0169

        static IntPtr id_addPhoneCallListener_Lcom_tencent_mm_sdk_platformtools_PhoneStatusWatcher_PhoneCallListener_;
        [Register ("addPhoneCallListener", "(Lcom/tencent/mm/sdk/platformtools/PhoneStatusWatcher$PhoneCallListener;)V", "GetAddPhoneCallListener_Lcom_tencent_mm_sdk_platformtools_PhoneStatusWatcher_PhoneCallListener_Handler")]
        public virtual void AddPhoneCallListener (Com.Tencent.MM.Sdk.Platformtools.PhoneStatusWatcher.IPhoneCallListener p0)
        {
            // Exact type: a normal virtual Java call. Managed subclass: a nonvirtual call on
            // ThresholdClass, so an override calling the base method reaches the Java
            // implementation instead of being routed back into itself and recursing. The
            // nonvirtual branch looks up its method ID on every call rather than caching it.
            if (id_addPhoneCallListener_Lcom_tencent_mm_sdk_platformtools_PhoneStatusWatcher_PhoneCallListener_ == IntPtr.Zero)
                id_addPhoneCallListener_Lcom_tencent_mm_sdk_platformtools_PhoneStatusWatcher_PhoneCallListener_ = JNIEnv.GetMethodID (class_ref, "addPhoneCallListener", "(Lcom/tencent/mm/sdk/platformtools/PhoneStatusWatcher$PhoneCallListener;)V");
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_addPhoneCallListener_Lcom_tencent_mm_sdk_platformtools_PhoneStatusWatcher_PhoneCallListener_, new JValue (p0));
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addPhoneCallListener", "(Lcom/tencent/mm/sdk/platformtools/PhoneStatusWatcher$PhoneCallListener;)V"), new JValue (p0));
        }

        /// <summary>
        /// Same callback caching as the listener methods above, here for begin.
        /// </summary>
        static Delegate cb_begin_Landroid_content_Context_;
#pragma warning disable 0169
        static Delegate GetBegin_Landroid_content_Context_Handler ()
        {
            if (cb_begin_Landroid_content_Context_ == null)
                cb_begin_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Begin_Landroid_content_Context_);
            return cb_begin_Landroid_content_Context_;
        }

        /// <summary>
        /// Converts the incoming Java reference to its managed Context peer before calling the
        /// possibly overridden Begin.
        /// </summary>
        static void n_Begin_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Tencent.MM.Sdk.Platformtools.PhoneStatusWatcher __this = global::Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Platformtools.PhoneStatusWatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Begin (p0);
        }
#pragma warning restore 0169

        static IntPtr id_begin_Landroid_content_Context_;
        [Register ("begin", "(Landroid/content/Context;)V", "GetBegin_Landroid_content_Context_Handler")]
        public virtual void Begin (global::Android.Content.Context p0)
        {
            // Same dispatch rule as AddPhoneCallListener; the Context is passed to Java as an
            // object reference wrapped in a JValue.
            if (id_begin_Landroid_content_Context_ == IntPtr.Zero)
                id_begin_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "begin", "(Landroid/content/Context;)V");
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_begin_Landroid_content_Context_, new JValue (p0));
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "begin", "(Landroid/content/Context;)V"), new JValue (p0));
        }

        /// <summary>
        /// Delegate for clearPhoneCallListener, which takes no arguments, so the delegate signature
        /// has only the env and receiver pointers.
        /// </summary>
        static Delegate cb_clearPhoneCallListener;
#pragma warning disable 0169
        static Delegate GetClearPhoneCallListenerHandler ()
        {
            if (cb_clearPhoneCallListener == null)
                cb_clearPhoneCallListener = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearPhoneCallListener);
            return cb_clearPhoneCallListener;
        }

        /// <summary>
        /// Resolves only the receiver, since there is no argument to convert.
        /// </summary>
        static void n_ClearPhoneCallListener (IntPtr jnienv, IntPtr native__this)
        {
            Com.Tencent.MM.Sdk.Platformtools.PhoneStatusWatcher __this = global::Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Platformtools.PhoneStatusWatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ClearPhoneCallListener ();
        }
#pragma warning restore 0169

        static IntPtr id_clearPhoneCallListener;
        [Register ("clearPhoneCallListener", "()V", "GetClearPhoneCallListenerHandler")]
        public virtual void ClearPhoneCallListener ()
        {
            // Virtual call for the exact type, nonvirtual for a subclass, as in the other
            // forwarded methods.
            if (id_clearPhoneCallListener == IntPtr.Zero)
                id_clearPhoneCallListener = JNIEnv.GetMethodID (class_ref, "clearPhoneCallListener", "()V");
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_clearPhoneCallListener);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearPhoneCallListener", "()V"));
        }

        /// <summary>
        /// Cached callback delegate for end, built at most once.
        /// </summary>
        static Delegate cb_end;
#pragma warning disable 0169
        static Delegate GetEndHandler ()
        {
            if (cb_end == null)
                cb_end = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_End);
            return cb_end;
        }

        /// <summary>
        /// Java-to-managed entry for end; it forwards to the virtual End so a subclass override
        /// runs.
        /// </summary>
        static void n_End (IntPtr jnienv, IntPtr native__this)
        {
            Com.Tencent.MM.Sdk.Platformtools.PhoneStatusWatcher __this = global::Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Platformtools.PhoneStatusWatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.End ();
        }
#pragma warning restore 0169

        static IntPtr id_end;
        [Register ("end", "()V", "GetEndHandler")]
        public virtual void End ()
        {
            // Forwards to Java's end with the same virtual/nonvirtual split used throughout this
            // class.
            if (id_end == IntPtr.Zero)
                id_end = JNIEnv.GetMethodID (class_ref, "end", "()V");
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_end);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "end", "()V"));
        }

        /// <summary>
        /// Cached callback delegate for removePhoneCallListener.
        /// </summary>
        static Delegate cb_removePhoneCallListener_Lcom_tencent_mm_sdk_platformtools_PhoneStatusWatcher_PhoneCallListener_;
#pragma warning disable 0169
        static Delegate GetRemovePhoneCallListener_Lcom_tencent_mm_sdk_platformtools_PhoneStatusWatcher_PhoneCallListener_Handler ()
        {
            if (cb_removePhoneCallListener_Lcom_tencent_mm_sdk_platformtools_PhoneStatusWatcher_PhoneCallListener_ == null)
                cb_removePhoneCallListener_Lcom_tencent_mm_sdk_platformtools_PhoneStatusWatcher_PhoneCallListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemovePhoneCallListener_Lcom_tencent_mm_sdk_platformtools_PhoneStatusWatcher_PhoneCallListener_);
            return cb_removePhoneCallListener_Lcom_tencent_mm_sdk_platformtools_PhoneStatusWatcher_PhoneCallListener_;
        }

        /// <summary>
        /// Resolves the listener argument to its managed peer without taking ownership, mirroring
        /// the add callback.
        /// </summary>
        static void n_RemovePhoneCallListener_Lcom_tencent_mm_sdk_platformtools_PhoneStatusWatcher_PhoneCallListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Tencent.MM.Sdk.Platformtools.PhoneStatusWatcher __this = global::Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Platformtools.PhoneStatusWatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Com.Tencent.MM.Sdk.Platformtools.PhoneStatusWatcher.IPhoneCallListener p0 = global::Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Platformtools.PhoneStatusWatcher.IPhoneCallListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.RemovePhoneCallListener (p0);
        }
#pragma warning restore 0169

        static IntPtr id_removePhoneCallListener_Lcom_tencent_mm_sdk_platformtools_PhoneStatusWatcher_PhoneCallListener_;
        [Register ("removePhoneCallListener", "(Lcom/tencent/mm/sdk/platformtools/PhoneStatusWatcher$PhoneCallListener;)V", "GetRemovePhoneCallListener_Lcom_tencent_mm_sdk_platformtools_PhoneStatusWatcher_PhoneCallListener_Handler")]
        public virtual void RemovePhoneCallListener (Com.Tencent.MM.Sdk.Platformtools.PhoneStatusWatcher.IPhoneCallListener p0)
        {
            // The PhoneCall event's remove accessor reaches this method to unregister its
            // implementor once the last handler is gone.
            if (id_removePhoneCallListener_Lcom_tencent_mm_sdk_platformtools_PhoneStatusWatcher_PhoneCallListener_ == IntPtr.Zero)
                id_removePhoneCallListener_Lcom_tencent_mm_sdk_platformtools_PhoneStatusWatcher_PhoneCallListener_ = JNIEnv.GetMethodID (class_ref, "removePhoneCallListener", "(Lcom/tencent/mm/sdk/platformtools/PhoneStatusWatcher$PhoneCallListener;)V");
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_removePhoneCallListener_Lcom_tencent_mm_sdk_platformtools_PhoneStatusWatcher_PhoneCallListener_, new JValue (p0));
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removePhoneCallListener", "(Lcom/tencent/mm/sdk/platformtools/PhoneStatusWatcher$PhoneCallListener;)V"), new JValue (p0));
        }

        /// <summary>
        /// The Register attribute names IPhoneCallListenerInvoker, which the runtime uses to wrap a
        /// Java PhoneCallListener that has no managed peer.
        /// </summary>
        [global::Android.Runtime.Register ("com/tencent/mm/sdk/platformtools/PhoneStatusWatcher$PhoneCallListener", "", "Com.Tencent.MM.Sdk.Platformtools.PhoneStatusWatcher/IPhoneCallListenerInvoker")]
        public interface IPhoneCallListener : IJavaObject {

            /// <summary>
            /// The connector string names the handler factory and its declaring invoker type in the
            /// ShareSDKCol assembly, used when a managed class implements this interface.
            /// </summary>
            [Register ("onPhoneCall", "(I)V", "GetOnPhoneCall_IHandler:Com.Tencent.MM.Sdk.Platformtools.PhoneStatusWatcher/IPhoneCallListenerInvoker, ShareSDKCol")]
            void OnPhoneCall (int p0);
        }

        /// <summary>
        /// Managed proxy for a Java object that implements PhoneCallListener, so managed code can
        /// call onPhoneCall on it.
        /// </summary>
        [global::Android.Runtime.Register ("com/tencent/mm/sdk/platformtools/PhoneStatusWatcher$PhoneCallListener", DoNotGenerateAcw=true)]
        internal class IPhoneCallListenerInvoker : global::Java.Lang.Object, IPhoneCallListener
        {
            /// <summary>
            /// Static class reference, used only by Validate for the instance-of check.
            /// </summary>
            static IntPtr java_class_ref = JNIEnv.FindClass ("com/tencent/mm/sdk/platformtools/PhoneStatusWatcher$PhoneCallListener");
            /// <summary>
            /// Global reference to the wrapped object's actual runtime class, which may be an
            /// implementing subclass. Method IDs are resolved against it, so they are kept per
            /// instance.
            /// </summary>
            IntPtr class_ref;
            public static IPhoneCallListener GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<IPhoneCallListener> (handle, transfer);
            }

            /// <summary>
            /// Runs before the base constructor stores the handle. A handle whose object is not a
            /// PhoneCallListener causes an InvalidCastException that names the object's real class.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                    JNIEnv.GetClassNameFromInstance (handle), "com.tencent.mm.sdk.platformtools.PhoneStatusWatcher.PhoneCallListener"));
                return handle;
            }

            /// <summary>
            /// Releases the per-instance global class reference before base disposal. Zeroing the
            /// field makes a repeated Dispose skip the delete.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// GetObjectClass returns a local reference that would become invalid when the current
            /// JNI frame ends, so it is promoted to a global reference and the local one is deleted
            /// right away.
            /// </summary>
            public IPhoneCallListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Reports the wrapped object's own class rather than the interface class.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return this.class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (IPhoneCallListenerInvoker); }
            }

#pragma warning disable 0169
            /// <summary>
            /// Callback delegate used when a managed type implements IPhoneCallListener and Java
            /// calls its onPhoneCall.
            /// </summary>
            static Delegate cb_onPhoneCall_I;
            static Delegate GetOnPhoneCall_IHandler ()
            {
                if (cb_onPhoneCall_I == null)
                    cb_onPhoneCall_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnPhoneCall_I);
                return cb_onPhoneCall_I;
            }

            /// <summary>
            /// Resolves the managed implementation behind the Java reference and passes the int
            /// through unchanged.
            /// </summary>
            static void n_OnPhoneCall_I (IntPtr jnienv, IntPtr native__this, int p0)
            {
                Com.Tencent.MM.Sdk.Platformtools.PhoneStatusWatcher.IPhoneCallListener __this = global::Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Platformtools.PhoneStatusWatcher.IPhoneCallListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnPhoneCall (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Instance field, not static, because it is looked up on this instance's class_ref,
            /// which can differ between instances.
            /// </summary>
            IntPtr id_onPhoneCall_I;
            /// <summary>
            /// Always a plain virtual call, because the invoker only ever forwards to the Java
            /// object it wraps.
            /// </summary>
            public void OnPhoneCall (int p0)
            {
                if (id_onPhoneCall_I == IntPtr.Zero)
                    id_onPhoneCall_I = JNIEnv.GetMethodID (class_ref, "onPhoneCall", "(I)V");
                JNIEnv.CallVoidMethod (Handle, id_onPhoneCall_I, new JValue (p0));
            }

        }

        /// <summary>
        /// Carries the int received by onPhoneCall to event handlers without changing it.
        /// </summary>
        public class PhoneCallEventArgs : global::System.EventArgs {
            public PhoneCallEventArgs (int p0)
            {
                this.p0 = p0;
            }

            private int p0;
            public int P0 {
                get { return p0; }
            }
        }

        /// <summary>
        /// Java-visible listener object registered under its own Java class name. It is created
        /// from that name through StartCreateInstance and FinishCreateInstance, and takes ownership
        /// of the new local reference.
        /// </summary>
        [global::Android.Runtime.Register ("mono/com/tencent/mm/sdk/platformtools/PhoneStatusWatcher_PhoneCallListenerImplementor")]
        internal sealed class IPhoneCallListenerImplementor : global::Java.Lang.Object, IPhoneCallListener {
            /// <summary>
            /// sender is handed to every handler as the event source. The PhoneCall event passes
            /// the owning PhoneStatusWatcher.
            /// </summary>
            public IPhoneCallListenerImplementor (object sender)
                : base (
                    JNIEnv.StartCreateInstance ("mono/com/tencent/mm/sdk/platformtools/PhoneStatusWatcher_PhoneCallListenerImplementor", "()V"),
                    JniHandleOwnership.TransferLocalRef)
            {
                JNIEnv.FinishCreateInstance (Handle, "()V");
                this.sender = sender;
            }

            /// <summary>
            /// Combined multicast delegate of all subscribed handlers; the event's add and remove
            /// accessors change it with += and -=.
            /// </summary>
            public EventHandler<PhoneCallEventArgs> Handler;
            object sender;

            public void OnPhoneCall (int p0)
            {
                // Copying to a local first means a handler removed between the null check and the
                // call cannot cause a call on null.
                var __h = Handler;
                if (__h != null)
                    __h (sender, new PhoneCallEventArgs (p0));
            }

            /// <summary>
            /// Lets EventHelper see when the last handler has been removed. It reads value.Handler
            /// directly, so value must not be null.
            /// </summary>
            internal static bool __IsEmpty (IPhoneCallListenerImplementor value)
            {
                return value.Handler == null;
            }
        }

        public event EventHandler<PhoneCallEventArgs> PhoneCall {
            add {
                // If the weakly referenced implementor is still alive it is reused. Otherwise a
                // new one is created by __CreateIPhoneCallListenerImplementor, registered through
                // AddPhoneCallListener, and stored in the weak reference. Then value is added to
                // its Handler.
                global::Java.Interop.EventHelper.AddEventHandler<IPhoneCallListener, IPhoneCallListenerImplementor>(
                        ref weak_implementor_AddPhoneCallListener,
                        __CreateIPhoneCallListenerImplementor,
                        AddPhoneCallListener,
                        __h => __h.Handler += value
                );
            }
            remove {
                // Subtracts value from the implementor's Handler. Once __IsEmpty reports no
                // handlers remain, the implementor is unregistered through
                // RemovePhoneCallListener.
                global::Java.Interop.EventHelper.RemoveEventHandler<IPhoneCallListener, IPhoneCallListenerImplementor>(
                        ref weak_implementor_AddPhoneCallListener,
                        IPhoneCallListenerImplementor.__IsEmpty,
                        RemovePhoneCallListener,
                        __h => __h.Handler -= value
                );
            }
        }
        /// <summary>
        /// Held weakly, so this field alone does not keep the implementor alive. If it has been
        /// collected, the next add creates and registers a new one.
        /// </summary>
        WeakReference weak_implementor_AddPhoneCallListener;

        /// <summary>
        /// Factory passed to AddEventHandler. It supplies this watcher as the sender that PhoneCall
        /// handlers receive.
        /// </summary>
        IPhoneCallListenerImplementor __CreateIPhoneCallListenerImplementor ()
        {
            return new IPhoneCallListenerImplementor (this);
        }

    }
}
