/*
 * Exposes the Java classes MMessage and MMessageAct, and MMessage's nested Receiver and CallBack
 * types, to C# through JNI. Each wrapper resolves its Java class once through JNIEnv.FindClass and
 * keeps it in java_class_handle. On first use, each member looks up its JNI method or field ID and
 * caches it in a static field, so later calls skip the lookup. The static Send, SendToWx,
 * RegisterCallBack and UnregisterCallBack methods turn C# strings into temporary Java strings,
 * invoke the Java method, then delete those local references. Calls run both ways for callbacks:
 * ICallBackInvoker forwards managed calls to a Java CallBack, and its native handler routes Java
 * calls into a managed ICallBack.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Android.OS;
using Android.Content;

namespace Com.Tencent.MM.Sdk.Channel
{
    /// <summary>
    /// DoNotGenerateAcw tells the build not to emit a Java peer class for this type, so the Java
    /// class named here must already be present in the app.
    /// </summary>
    [Register("com/tencent/mm/sdk/channel/MMessage", DoNotGenerateAcw = true)]
    public class MMessage : Java.Lang.Object
    {
        /// <summary>
        /// Holds the JNI class reference. FindClass fills it on the first read of class_ref and
        /// returns the stored value on every later read.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Each ID stays zero until the member that needs it runs for the first time; zero is the
        /// only "not looked up yet" marker the code checks.
        /// </summary>
        static IntPtr id_ctor;
        static IntPtr id_send_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
        static IntPtr id_send_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
        static IntPtr id_send_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Landroid_os_Bundle_;

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/tencent/mm/sdk/channel/MMessage", ref java_class_handle); }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
        /// managed type this wrapper binds, so it can tell a managed subclass apart from this exact
        /// type.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(MMessage); }
        }

        /// <summary>
        /// Used when the runtime wraps a Java instance that already exists; transfer says whether
        /// this wrapper takes over the JNI reference or only borrows it.
        /// </summary>
        protected MMessage(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public MMessage()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java instance is already attached, so creating another
            // would orphan it.
            if (Handle != IntPtr.Zero)
                return;

            // A managed subclass has its own Java peer type, so it is created by type and
            // signature rather than through this class's cached constructor ID, which would build
            // a plain MMessage instead.
            if (GetType() != typeof(MMessage))
            {
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V", new JValue[0]), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "()V", new JValue[0]);
                return;
            }

            // Exact type: the constructor ID is looked up once. The object is created in two
            // steps, and ownership of the returned local reference passes to this wrapper.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor, new JValue[0]), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor, new JValue[0]);
        }

        /// <summary>
        /// Java's send with this shape returns void, so failures surface only as Java exceptions,
        /// not as a result value.
        /// </summary>
        [Register("send", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "")]
        public static void Send(Context p0, string p1, string p2)
        {
            if (id_send_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                id_send_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID(class_ref, "send", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V");
            // Each string becomes a fresh Java local reference, while the Context is passed
            // through its existing handle and so needs no cleanup.
            IntPtr native_p1 = JNIEnv.NewString(p1);
            IntPtr native_p2 = JNIEnv.NewString(p2);
            JNIEnv.CallStaticVoidMethod(class_ref, id_send_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_,
                new JValue[] { new JValue(p0), new JValue(native_p1), new JValue(native_p2) });
            // Deleted only after the call returns. If these were skipped, a long-lived calling
            // thread would keep piling up local references until the JNI local table overflows.
            JNIEnv.DeleteLocalRef(native_p1);
            JNIEnv.DeleteLocalRef(native_p2);
        }

        [Register("send", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
        public static void Send(Context p0, string p1, string p2, string p3)
        {
            if (id_send_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                id_send_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID(class_ref, "send", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
            IntPtr native_p1 = JNIEnv.NewString(p1);
            IntPtr native_p2 = JNIEnv.NewString(p2);
            IntPtr native_p3 = JNIEnv.NewString(p3);
            JNIEnv.CallStaticVoidMethod(class_ref, id_send_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_,
                new JValue[] { new JValue(p0), new JValue(native_p1), new JValue(native_p2), new JValue(native_p3) });
            JNIEnv.DeleteLocalRef(native_p1);
            JNIEnv.DeleteLocalRef(native_p2);
            JNIEnv.DeleteLocalRef(native_p3);
        }

        /// <summary>
        /// This overload also carries a Bundle and, unlike the two void overloads, returns the Java
        /// boolean result.
        /// </summary>
        [Register("send", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Landroid/os/Bundle;)Z", "")]
        public static bool Send(Context p0, string p1, string p2, string p3, Bundle p4)
        {
            if (id_send_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Landroid_os_Bundle_ == IntPtr.Zero)
                id_send_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Landroid_os_Bundle_ = JNIEnv.GetStaticMethodID(class_ref, "send", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Landroid/os/Bundle;)Z");
            IntPtr native_p1 = JNIEnv.NewString(p1);
            IntPtr native_p2 = JNIEnv.NewString(p2);
            IntPtr native_p3 = JNIEnv.NewString(p3);
            bool result = JNIEnv.CallStaticBooleanMethod(class_ref, id_send_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Landroid_os_Bundle_,
                new JValue[] { new JValue(p0), new JValue(native_p1), new JValue(native_p2), new JValue(native_p3), new JValue(p4) });
            JNIEnv.DeleteLocalRef(native_p1);
            JNIEnv.DeleteLocalRef(native_p2);
            JNIEnv.DeleteLocalRef(native_p3);
            return result;
        }

        /// <summary>
        /// Lets managed code call a Java object that implements MMessage$CallBack as an ICallBack.
        /// It also supplies the native handler through which Java calls reach a managed ICallBack.
        /// </summary>
        [Register("com/tencent/mm/sdk/channel/MMessage$CallBack", DoNotGenerateAcw = true)]
        internal class ICallBackInvoker : Java.Lang.Object, ICallBack
        {
            /// <summary>
            /// Resolved once, when the type is first initialized; Validate checks every incoming
            /// handle against this interface class.
            /// </summary>
            static IntPtr java_class_ref = JNIEnv.FindClass("com/tencent/mm/sdk/channel/MMessage$CallBack");
            /// <summary>
            /// Created lazily by GetHandleMessage_Landroid_content_Intent_Handler and reused, so
            /// the same delegate is handed out on each request.
            /// </summary>
            static Delegate cb_handleMessage_Landroid_content_Intent_;

            /// <summary>
            /// Global reference to the concrete runtime class of the wrapped object. It belongs to
            /// this invoker and is released in Dispose.
            /// </summary>
            IntPtr class_ref;
            IntPtr id_handleMessage_Landroid_content_Intent_;

            public static ICallBack GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return Java.Lang.Object.GetObject<ICallBack>(handle, transfer);
            }

            /// <summary>
            /// Rejects handles whose object does not implement the Java CallBack interface,
            /// throwing InvalidCastException with both class names.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance(handle), "com.tencent.mm.sdk.channel.MMessage.CallBack"));
                return handle;
            }

            /// <summary>
            /// Zeroing the field after the delete means a second Dispose will not delete the same
            /// global reference twice.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// Validate runs inside the base-constructor argument, so a mismatched handle fails
            /// before the wrapper adopts it. The class from GetObjectClass is a local reference
            /// valid only in the current native frame, so it is promoted to a global one and the
            /// local one is freed.
            /// </summary>
            public ICallBackInvoker(IntPtr handle, JniHandleOwnership transfer)
                : base(Validate(handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            /// <summary>
            /// Returns the runtime class rather than the interface class, so the method lookup in
            /// HandleMessage resolves against the object's actual Java class.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override Type ThresholdType
            {
                get { return typeof(ICallBackInvoker); }
            }

            /// <summary>
            /// Named in the Register attribute on ICallBack.HandleMessage; the runtime calls it to
            /// get the native delegate Java will invoke.
            /// </summary>
            static Delegate GetHandleMessage_Landroid_content_Intent_Handler()
            {
                if (cb_handleMessage_Landroid_content_Intent_ == null)
                    cb_handleMessage_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_HandleMessage_Landroid_content_Intent_));
                return cb_handleMessage_Landroid_content_Intent_;
            }

            /// <summary>
            /// Java's entry point into managed code. Both references are borrowed (DoNotTransfer)
            /// because Java still owns them. The managed ICallBack behind native__this receives the
            /// wrapped Intent.
            /// </summary>
            static void n_HandleMessage_Landroid_content_Intent_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                ICallBack __this = Java.Lang.Object.GetObject<ICallBack>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                Intent p0 = Java.Lang.Object.GetObject<Intent>(native_p0, JniHandleOwnership.DoNotTransfer);
                __this.HandleMessage(p0);
            }

            /// <summary>
            /// The method ID is per instance, not static, because it is looked up on this object's
            /// own runtime class; it is cached after the first call.
            /// </summary>
            public void HandleMessage(Intent p0)
            {
                if (id_handleMessage_Landroid_content_Intent_ == IntPtr.Zero)
                    id_handleMessage_Landroid_content_Intent_ = JNIEnv.GetMethodID(class_ref, "handleMessage", "(Landroid/content/Intent;)V");
                JNIEnv.CallVoidMethod(Handle, id_handleMessage_Landroid_content_Intent_, new JValue[] { new JValue(p0) });
            }
        }

        /// <summary>
        /// BroadcastReceiver wrapper whose Java class keeps a static map of callbacks plus static
        /// methods to add and remove entries by string key.
        /// </summary>
        [Register("com/tencent/mm/sdk/channel/MMessage$Receiver", DoNotGenerateAcw = true)]
        public sealed class Receiver : BroadcastReceiver
        {
            /// <summary>
            /// Field ID for the Java static field callbacks of type java.util.Map, looked up by
            /// whichever accessor runs first.
            /// </summary>
            static IntPtr callbacks_jfieldId;
            internal static IntPtr java_class_handle;
            static IntPtr id_ctor;
            static IntPtr id_ctor_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_;
            static IntPtr id_onReceive_Landroid_content_Context_Landroid_content_Intent_;
            static IntPtr id_registerCallBack_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_;
            static IntPtr id_unregisterCallBack_Ljava_lang_String_;

            [Register("callbacks")]
            public static IDictionary Callbacks
            {
                get
                {
                    if (callbacks_jfieldId == IntPtr.Zero)
                        callbacks_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "callbacks", "Ljava/util/Map;");
                    // The returned local reference is handed to the JavaDictionary wrapper with
                    // TransferLocalRef, so the wrapper frees it and no delete follows here.
                    IntPtr value = JNIEnv.GetStaticObjectField(class_ref, callbacks_jfieldId);
                    return JavaDictionary.FromJniHandle(value, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    if (callbacks_jfieldId == IntPtr.Zero)
                        callbacks_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "callbacks", "Ljava/util/Map;");
                    // The map is converted to a Java local reference and stored in the static
                    // field, which then holds its own reference, so the local one is deleted right
                    // after.
                    IntPtr native_value = JavaDictionary.ToLocalJniHandle(value);
                    JNIEnv.SetStaticField(class_ref, callbacks_jfieldId, native_value);
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }

            internal static IntPtr class_ref
            {
                get { return JNIEnv.FindClass("com/tencent/mm/sdk/channel/MMessage$Receiver", ref java_class_handle); }
            }

            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override Type ThresholdType
            {
                get { return typeof(Receiver); }
            }

            /// <summary>
            /// Only wraps an existing Java reference; managed code constructs receivers through the
            /// public constructors.
            /// </summary>
            internal Receiver(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            [Register(".ctor", "()V", "")]
            public Receiver()
                : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Same creation path as MMessage's constructor: skip if a handle already exists,
                // create by type for subclasses, otherwise use the cached no-arg constructor ID.
                if (Handle != IntPtr.Zero)
                    return;

                if (GetType() != typeof(Receiver))
                {
                    SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V", new JValue[0]), JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, "()V", new JValue[0]);
                    return;
                }

                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
                SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor, new JValue[0]), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor, new JValue[0]);
            }

            /// <summary>
            /// Like the no-arg constructor, but the callback's Java handle is passed as the single
            /// constructor argument on both the subclass and exact-type paths.
            /// </summary>
            [Register(".ctor", "(Lcom/tencent/mm/sdk/channel/MMessage$CallBack;)V", "")]
            public Receiver(ICallBack p0)
                : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                if (Handle != IntPtr.Zero)
                    return;

                // One signature constant serves both the type-based creation and the method-ID
                // lookup, so the two paths cannot drift apart.
                const string signature = "(Lcom/tencent/mm/sdk/channel/MMessage$CallBack;)V";
                if (GetType() != typeof(Receiver))
                {
                    SetHandle(JNIEnv.StartCreateInstance(GetType(), signature, new JValue[] { new JValue(p0) }), JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, signature, new JValue[] { new JValue(p0) });
                    return;
                }

                if (id_ctor_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_ == IntPtr.Zero)
                    id_ctor_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_ = JNIEnv.GetMethodID(class_ref, "<init>", signature);
                SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_, new JValue[] { new JValue(p0) }), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_, new JValue[] { new JValue(p0) });
            }

            /// <summary>
            /// Sealed, so managed code cannot replace the receive logic; every delivered broadcast
            /// goes to the Java onReceive on this instance with the given context and intent.
            /// </summary>
            [Register("onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V", "")]
            public sealed override void OnReceive(Context p0, Intent p1)
            {
                if (id_onReceive_Landroid_content_Context_Landroid_content_Intent_ == IntPtr.Zero)
                    id_onReceive_Landroid_content_Context_Landroid_content_Intent_ = JNIEnv.GetMethodID(class_ref, "onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V");
                JNIEnv.CallVoidMethod(Handle, id_onReceive_Landroid_content_Context_Landroid_content_Intent_,
                    new JValue[] { new JValue(p0), new JValue(p1) });
            }

            /// <summary>
            /// Only the key string needs a temporary Java reference; the callback is passed by its
            /// existing handle.
            /// </summary>
            [Register("registerCallBack", "(Ljava/lang/String;Lcom/tencent/mm/sdk/channel/MMessage$CallBack;)V", "")]
            public static void RegisterCallBack(string p0, ICallBack p1)
            {
                if (id_registerCallBack_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_ == IntPtr.Zero)
                    id_registerCallBack_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_ = JNIEnv.GetStaticMethodID(class_ref, "registerCallBack", "(Ljava/lang/String;Lcom/tencent/mm/sdk/channel/MMessage$CallBack;)V");
                IntPtr native_p0 = JNIEnv.NewString(p0);
                JNIEnv.CallStaticVoidMethod(class_ref, id_registerCallBack_Ljava_lang_String_Lcom_tencent_mm_sdk_channel_MMessage_CallBack_,
                    new JValue[] { new JValue(native_p0), new JValue(p1) });
                JNIEnv.DeleteLocalRef(native_p0);
            }

            /// <summary>
            /// Removes the entry for the given key through the static Java method; the temporary
            /// key string is freed after the call.
            /// </summary>
            [Register("unregisterCallBack", "(Ljava/lang/String;)V", "")]
            public static void UnregisterCallBack(string p0)
            {
                if (id_unregisterCallBack_Ljava_lang_String_ == IntPtr.Zero)
                    id_unregisterCallBack_Ljava_lang_String_ = JNIEnv.GetStaticMethodID(class_ref, "unregisterCallBack", "(Ljava/lang/String;)V");
                IntPtr native_p0 = JNIEnv.NewString(p0);
                JNIEnv.CallStaticVoidMethod(class_ref, id_unregisterCallBack_Ljava_lang_String_, new JValue[] { new JValue(native_p0) });
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// The third Register argument names ICallBackInvoker as the type the runtime uses when a
        /// Java CallBack object must be seen as an ICallBack.
        /// </summary>
        [Register("com/tencent/mm/sdk/channel/MMessage$CallBack", "", "Com.Tencent.MM.Sdk.Channel.MMessage/ICallBackInvoker")]
        public interface ICallBack : IJavaObject, IDisposable
        {
            /// <summary>
            /// The connector string directs the runtime to
            /// GetHandleMessage_Landroid_content_Intent_Handler on ICallBackInvoker in the
            /// ShareSDKCol assembly to obtain the native callback for this method.
            /// </summary>
            [Register("handleMessage", "(Landroid/content/Intent;)V", "GetHandleMessage_Landroid_content_Intent_Handler:Com.Tencent.MM.Sdk.Channel.MMessage/ICallBackInvoker, ShareSDKCol")]
            void HandleMessage(Intent p0);
        }
    }

    /// <summary>
    /// Same wrapping pattern as MMessage, but every static method here returns the Java boolean
    /// result, and there is no receiver or callback type.
    /// </summary>
    [Register("com/tencent/mm/sdk/channel/MMessageAct", DoNotGenerateAcw = true)]
    public class MMessageAct : Java.Lang.Object
    {
        /// <summary>
        /// Stores the class reference that FindClass fills on the first class_ref read; the static
        /// fields after it are method IDs that stay zero until first use.
        /// </summary>
        internal static IntPtr java_class_handle;
        static IntPtr id_ctor;
        static IntPtr id_send_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
        static IntPtr id_send_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Landroid_os_Bundle_;
        static IntPtr id_send_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Landroid_os_Bundle_;
        static IntPtr id_sendToWx_Landroid_content_Context_Ljava_lang_String_;
        static IntPtr id_sendToWx_Landroid_content_Context_Ljava_lang_String_Landroid_os_Bundle_;

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/tencent/mm/sdk/channel/MMessageAct", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(MMessageAct); }
        }

        protected MMessageAct(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public MMessageAct()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Construction follows the same three cases as MMessage: an existing handle, a managed
            // subclass created by type, or this exact type created through the cached constructor
            // ID.
            if (Handle != IntPtr.Zero)
                return;

            if (GetType() != typeof(MMessageAct))
            {
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V", new JValue[0]), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "()V", new JValue[0]);
                return;
            }

            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor, new JValue[0]), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor, new JValue[0]);
        }

        /// <summary>
        /// Two-string send; each string is turned into a Java string for the call and deleted
        /// afterwards.
        /// </summary>
        [Register("send", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Z", "")]
        public static bool Send(Context p0, string p1, string p2)
        {
            if (id_send_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                id_send_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID(class_ref, "send", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Z");
            IntPtr native_p1 = JNIEnv.NewString(p1);
            IntPtr native_p2 = JNIEnv.NewString(p2);
            bool result = JNIEnv.CallStaticBooleanMethod(class_ref, id_send_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_,
                new JValue[] { new JValue(p0), new JValue(native_p1), new JValue(native_p2) });
            JNIEnv.DeleteLocalRef(native_p1);
            JNIEnv.DeleteLocalRef(native_p2);
            return result;
        }

        /// <summary>
        /// Same as the two-string send plus a Bundle, which goes through its existing handle and so
        /// is not freed here.
        /// </summary>
        [Register("send", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Landroid/os/Bundle;)Z", "")]
        public static bool Send(Context p0, string p1, string p2, Bundle p3)
        {
            if (id_send_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Landroid_os_Bundle_ == IntPtr.Zero)
                id_send_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Landroid_os_Bundle_ = JNIEnv.GetStaticMethodID(class_ref, "send", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Landroid/os/Bundle;)Z");
            IntPtr native_p1 = JNIEnv.NewString(p1);
            IntPtr native_p2 = JNIEnv.NewString(p2);
            bool result = JNIEnv.CallStaticBooleanMethod(class_ref, id_send_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Landroid_os_Bundle_,
                new JValue[] { new JValue(p0), new JValue(native_p1), new JValue(native_p2), new JValue(p3) });
            JNIEnv.DeleteLocalRef(native_p1);
            JNIEnv.DeleteLocalRef(native_p2);
            return result;
        }

        /// <summary>
        /// Three strings plus a Bundle; the three temporary strings are deleted in creation order
        /// after the result is read.
        /// </summary>
        [Register("send", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Landroid/os/Bundle;)Z", "")]
        public static bool Send(Context p0, string p1, string p2, string p3, Bundle p4)
        {
            if (id_send_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Landroid_os_Bundle_ == IntPtr.Zero)
                id_send_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Landroid_os_Bundle_ = JNIEnv.GetStaticMethodID(class_ref, "send", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Landroid/os/Bundle;)Z");
            IntPtr native_p1 = JNIEnv.NewString(p1);
            IntPtr native_p2 = JNIEnv.NewString(p2);
            IntPtr native_p3 = JNIEnv.NewString(p3);
            bool result = JNIEnv.CallStaticBooleanMethod(class_ref, id_send_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Landroid_os_Bundle_,
                new JValue[] { new JValue(p0), new JValue(native_p1), new JValue(native_p2), new JValue(native_p3), new JValue(p4) });
            JNIEnv.DeleteLocalRef(native_p1);
            JNIEnv.DeleteLocalRef(native_p2);
            JNIEnv.DeleteLocalRef(native_p3);
            return result;
        }

        /// <summary>
        /// Calls the static Java sendToWx with a context and one string and returns its boolean.
        /// </summary>
        [Register("sendToWx", "(Landroid/content/Context;Ljava/lang/String;)Z", "")]
        public static bool SendToWx(Context p0, string p1)
        {
            if (id_sendToWx_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
                id_sendToWx_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetStaticMethodID(class_ref, "sendToWx", "(Landroid/content/Context;Ljava/lang/String;)Z");
            IntPtr native_p1 = JNIEnv.NewString(p1);
            bool result = JNIEnv.CallStaticBooleanMethod(class_ref, id_sendToWx_Landroid_content_Context_Ljava_lang_String_,
                new JValue[] { new JValue(p0), new JValue(native_p1) });
            JNIEnv.DeleteLocalRef(native_p1);
            return result;
        }

        /// <summary>
        /// Adds a Bundle to sendToWx; only the one temporary string is freed, since the context and
        /// Bundle are passed by their existing handles.
        /// </summary>
        [Register("sendToWx", "(Landroid/content/Context;Ljava/lang/String;Landroid/os/Bundle;)Z", "")]
        public static bool SendToWx(Context p0, string p1, Bundle p2)
        {
            if (id_sendToWx_Landroid_content_Context_Ljava_lang_String_Landroid_os_Bundle_ == IntPtr.Zero)
                id_sendToWx_Landroid_content_Context_Ljava_lang_String_Landroid_os_Bundle_ = JNIEnv.GetStaticMethodID(class_ref, "sendToWx", "(Landroid/content/Context;Ljava/lang/String;Landroid/os/Bundle;)Z");
            IntPtr native_p1 = JNIEnv.NewString(p1);
            bool result = JNIEnv.CallStaticBooleanMethod(class_ref, id_sendToWx_Landroid_content_Context_Ljava_lang_String_Landroid_os_Bundle_,
                new JValue[] { new JValue(p0), new JValue(native_p1), new JValue(p2) });
            JNIEnv.DeleteLocalRef(native_p1);
            return result;
        }
    }
}
