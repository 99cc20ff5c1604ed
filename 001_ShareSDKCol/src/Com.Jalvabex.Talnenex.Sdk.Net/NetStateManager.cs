/*
 * Exposes the Java NetStateManager class to C#: a constructor, a static getAPN call returned as an
 * HttpHost, and read/write access to the static CUR_NETSTATE field. NetState wraps the Java enum
 * with the three constants Mobile, NOWAY and WIFI plus valueOf and values. NetStateReceive wraps
 * an inner BroadcastReceiver whose Java constructor takes the outer NetStateManager. Each member
 * looks up its JNI class, method or field ID on first use and keeps it in a static field, so later
 * calls go straight to JNI.
 */
using System;
using Android.Content;
using Android.Runtime;
using Org.Apache.Http;

namespace Com.Jalvabex.Talnenex.Sdk.Net
{
    [Register("com/jalvabex/talnenex/sdk/net/NetStateManager", DoNotGenerateAcw = true)]
    public class NetStateManager : Java.Lang.Object
    {
        /// <summary>
        /// Shared by the getter and the setter of CurNetstate, so whichever runs first does the
        /// lookup.
        /// </summary>
        private static IntPtr CUR_NETSTATE_jfieldId;
        internal static IntPtr java_class_handle;
        private static IntPtr id_ctor;
        private static IntPtr id_getAPN;

        /// <summary>
        /// FindClass fills java_class_handle through the ref argument and reuses it on later reads.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/jalvabex/talnenex/sdk/net/NetStateManager", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(NetStateManager); }
        }

        /// <summary>
        /// Wraps a Java object that already exists instead of making a new one.
        /// </summary>
        protected NetStateManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public NetStateManager() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java peer is already attached, so no second Java object is
            // created.
            if (Handle != IntPtr.Zero)
                return;

            // A managed subclass needs its own Java peer class, so the instance is built from the
            // runtime type rather than from NetStateManager's class ID.
            if (GetType() != typeof(NetStateManager))
            {
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V"), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "()V");
                return;
            }

            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor);
        }

        /// <summary>
        /// Each read calls the static Java getAPN afresh; no result is kept on the managed side.
        /// </summary>
        public static HttpHost APN
        {
            [Register("getAPN", "()Lorg/apache/http/HttpHost;", "GetGetAPNHandler")]
            get
            {
                if (id_getAPN == IntPtr.Zero)
                    id_getAPN = JNIEnv.GetStaticMethodID(class_ref, "getAPN", "()Lorg/apache/http/HttpHost;");
                return GetObject<HttpHost>(JNIEnv.CallStaticObjectMethod(class_ref, id_getAPN), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Reads and writes the Java static field directly, so a value set here can be seen by Java
        /// code at once, and Java changes show up on the next read.
        /// </summary>
        [Register("CUR_NETSTATE")]
        public static NetState CurNetstate
        {
            get
            {
                if (CUR_NETSTATE_jfieldId == IntPtr.Zero)
                    CUR_NETSTATE_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "CUR_NETSTATE", "Lcom/jalvabex/talnenex/sdk/net/NetStateManager$NetState;");
                IntPtr handle = JNIEnv.GetStaticObjectField(class_ref, CUR_NETSTATE_jfieldId);
                return GetObject<NetState>(handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (CUR_NETSTATE_jfieldId == IntPtr.Zero)
                    CUR_NETSTATE_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "CUR_NETSTATE", "Lcom/jalvabex/talnenex/sdk/net/NetStateManager$NetState;");
                // A local reference to the value is made only for the call. Once the field is set
                // it is freed at once, because the field keeps its own reference.
                IntPtr handle = JNIEnv.ToLocalJniHandle(value);
                JNIEnv.SetStaticField(class_ref, CUR_NETSTATE_jfieldId, handle);
                JNIEnv.DeleteLocalRef(handle);
            }
        }

        /// <summary>
        /// The Java enum constants are reached only as static fields of its class; this wrapper
        /// keeps no managed copy of them.
        /// </summary>
        [Register("com/jalvabex/talnenex/sdk/net/NetStateManager$NetState", DoNotGenerateAcw = true)]
        public sealed class NetState : Java.Lang.Enum
        {
            private static IntPtr Mobile_jfieldId;
            private static IntPtr NOWAY_jfieldId;
            private static IntPtr WIFI_jfieldId;
            internal static IntPtr java_class_handle;
            private static IntPtr id_valueOf_Ljava_lang_String_;
            private static IntPtr id_values;

            internal static IntPtr class_ref
            {
                get { return JNIEnv.FindClass("com/jalvabex/talnenex/sdk/net/NetStateManager$NetState", ref java_class_handle); }
            }

            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override Type ThresholdType
            {
                get { return typeof(NetState); }
            }

            /// <summary>
            /// Internal, so instances come only from the field getters, ValueOf and Values, each
            /// wrapping a reference that Java returned.
            /// </summary>
            internal NetState(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Each get reads the Java static field again. Set writes into it the same way
            /// CurNetstate does, freeing the temporary local reference afterwards.
            /// </summary>
            [Register("Mobile")]
            public static NetState Mobile
            {
                get
                {
                    if (Mobile_jfieldId == IntPtr.Zero)
                        Mobile_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "Mobile", "Lcom/jalvabex/talnenex/sdk/net/NetStateManager$NetState;");
                    IntPtr handle = JNIEnv.GetStaticObjectField(class_ref, Mobile_jfieldId);
                    return GetObject<NetState>(handle, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    if (Mobile_jfieldId == IntPtr.Zero)
                        Mobile_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "Mobile", "Lcom/jalvabex/talnenex/sdk/net/NetStateManager$NetState;");
                    IntPtr handle = JNIEnv.ToLocalJniHandle(value);
                    JNIEnv.SetStaticField(class_ref, Mobile_jfieldId, handle);
                    JNIEnv.DeleteLocalRef(handle);
                }
            }

            /// <summary>
            /// Same get/set pattern as Mobile, backed by the NOWAY field and its cached ID.
            /// </summary>
            [Register("NOWAY")]
            public static NetState Noway
            {
                get
                {
                    if (NOWAY_jfieldId == IntPtr.Zero)
                        NOWAY_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "NOWAY", "Lcom/jalvabex/talnenex/sdk/net/NetStateManager$NetState;");
                    IntPtr handle = JNIEnv.GetStaticObjectField(class_ref, NOWAY_jfieldId);
                    return GetObject<NetState>(handle, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    if (NOWAY_jfieldId == IntPtr.Zero)
                        NOWAY_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "NOWAY", "Lcom/jalvabex/talnenex/sdk/net/NetStateManager$NetState;");
                    IntPtr handle = JNIEnv.ToLocalJniHandle(value);
                    JNIEnv.SetStaticField(class_ref, NOWAY_jfieldId, handle);
                    JNIEnv.DeleteLocalRef(handle);
                }
            }

            /// <summary>
            /// Same get/set pattern as Mobile, backed by the WIFI field and its cached ID.
            /// </summary>
            [Register("WIFI")]
            public static NetState Wifi
            {
                get
                {
                    if (WIFI_jfieldId == IntPtr.Zero)
                        WIFI_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "WIFI", "Lcom/jalvabex/talnenex/sdk/net/NetStateManager$NetState;");
                    IntPtr handle = JNIEnv.GetStaticObjectField(class_ref, WIFI_jfieldId);
                    return GetObject<NetState>(handle, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    if (WIFI_jfieldId == IntPtr.Zero)
                        WIFI_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "WIFI", "Lcom/jalvabex/talnenex/sdk/net/NetStateManager$NetState;");
                    IntPtr handle = JNIEnv.ToLocalJniHandle(value);
                    JNIEnv.SetStaticField(class_ref, WIFI_jfieldId, handle);
                    JNIEnv.DeleteLocalRef(handle);
                }
            }

            /// <summary>
            /// Maps a constant's name to its wrapper; Java's enum valueOf throws for a name that
            /// matches no constant.
            /// </summary>
            [Register("valueOf", "(Ljava/lang/String;)Lcom/jalvabex/talnenex/sdk/net/NetStateManager$NetState;", "")]
            public static NetState ValueOf(string p0)
            {
                if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
                    id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID(class_ref, "valueOf", "(Ljava/lang/String;)Lcom/jalvabex/talnenex/sdk/net/NetStateManager$NetState;");
                IntPtr nameHandle = JNIEnv.NewString(p0);
                // The result is wrapped before the name's local reference is released, and the
                // release does not affect the result.
                NetState result = GetObject<NetState>(JNIEnv.CallStaticObjectMethod(class_ref, id_valueOf_Ljava_lang_String_, new JValue(nameHandle)), JniHandleOwnership.TransferLocalRef);
                JNIEnv.DeleteLocalRef(nameHandle);
                return result;
            }

            /// <summary>
            /// Returns a new managed array on each call, with one element per Java constant in
            /// Java's declared order.
            /// </summary>
            [Register("values", "()[Lcom/jalvabex/talnenex/sdk/net/NetStateManager$NetState;", "")]
            public static NetState[] Values()
            {
                if (id_values == IntPtr.Zero)
                    id_values = JNIEnv.GetStaticMethodID(class_ref, "values", "()[Lcom/jalvabex/talnenex/sdk/net/NetStateManager$NetState;");
                // GetArray converts every element of the Java array into a NetState wrapper;
                // TransferLocalRef lets it release the array reference afterwards.
                return (NetState[])JNIEnv.GetArray(JNIEnv.CallStaticObjectMethod(class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof(NetState));
            }
        }

        /// <summary>
        /// A Java inner class, which is why its constructor needs an instance of the outer
        /// NetStateManager.
        /// </summary>
        [Register("com/jalvabex/talnenex/sdk/net/NetStateManager$NetStateReceive", DoNotGenerateAcw = true)]
        public class NetStateReceive : BroadcastReceiver
        {
            internal static IntPtr java_class_handle;
            private static IntPtr id_ctor_Lcom_jalvabex_talnenex_sdk_net_NetStateManager_;
            private static Delegate cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;
            private static IntPtr id_onReceive_Landroid_content_Context_Landroid_content_Intent_;

            internal static IntPtr class_ref
            {
                get { return JNIEnv.FindClass("com/jalvabex/talnenex/sdk/net/NetStateManager$NetStateReceive", ref java_class_handle); }
            }

            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override Type ThresholdType
            {
                get { return typeof(NetStateReceive); }
            }

            /// <summary>
            /// Wraps an existing Java receiver; transfer states who owns the reference.
            /// </summary>
            protected NetStateReceive(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            [Register(".ctor", "(Lcom/jalvabex/talnenex/sdk/net/NetStateManager;)V", "")]
            public NetStateReceive(NetStateManager __self) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Returns at once when a Java peer is already attached, so no second receiver
                // object is made.
                if (Handle != IntPtr.Zero)
                    return;

                if (GetType() != typeof(NetStateReceive))
                {
                    // For a managed subclass, the constructor signature is built from the JNI name
                    // of the type that declares that subclass. For example, a declaring type of
                    // NetStateManager gives "(Lcom/jalvabex/talnenex/sdk/net/NetStateManager;)V".
                    string signature = "(L" + JNIEnv.GetJniName(GetType().DeclaringType) + ";)V";
                    SetHandle(JNIEnv.StartCreateInstance(GetType(), signature, new JValue(__self)), JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, signature, new JValue(__self));
                    return;
                }

                // For the exact type, the cached <init> ID taking the outer instance is used, and
                // __self is passed on as its one argument.
                if (id_ctor_Lcom_jalvabex_talnenex_sdk_net_NetStateManager_ == IntPtr.Zero)
                    id_ctor_Lcom_jalvabex_talnenex_sdk_net_NetStateManager_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Lcom/jalvabex/talnenex/sdk/net/NetStateManager;)V");
                SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Lcom_jalvabex_talnenex_sdk_net_NetStateManager_, new JValue(__self)), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Lcom_jalvabex_talnenex_sdk_net_NetStateManager_, new JValue(__self));
            }

            /// <summary>
            /// Named as the connector in OnReceive's Register attribute; the one delegate is built
            /// on first request and reused after that.
            /// </summary>
            private static Delegate GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler()
            {
                if (cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ == null)
                    cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr>(n_OnReceive_Landroid_content_Context_Landroid_content_Intent_));
                return cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;
            }

            /// <summary>
            /// Wraps the receiver, context and intent without taking ownership of the Java handles,
            /// then runs the virtual OnReceive so a managed override handles the broadcast.
            /// </summary>
            private static void n_OnReceive_Landroid_content_Context_Landroid_content_Intent_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
            {
                NetStateReceive receiver = GetObject<NetStateReceive>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                Context context = GetObject<Context>(native_p0, JniHandleOwnership.DoNotTransfer);
                Intent intent = GetObject<Intent>(native_p1, JniHandleOwnership.DoNotTransfer);
                receiver.OnReceive(context, intent);
            }

            [Register("onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V", "GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler")]
            public override void OnReceive(Context p0, Intent p1)
            {
                if (id_onReceive_Landroid_content_Context_Landroid_content_Intent_ == IntPtr.Zero)
                    id_onReceive_Landroid_content_Context_Landroid_content_Intent_ = JNIEnv.GetMethodID(class_ref, "onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V");

                // As in the other virtual wrappers, a subclass gets a nonvirtual call on the Java
                // onReceive, so calling base.OnReceive from an override does not come back into
                // that override.
                if (GetType() == ThresholdType)
                {
                    JNIEnv.CallVoidMethod(Handle, id_onReceive_Landroid_content_Context_Landroid_content_Intent_, new JValue(p0), new JValue(p1));
                }
                else
                {
                    IntPtr methodId = JNIEnv.GetMethodID(ThresholdClass, "onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V");
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, methodId, new JValue(p0), new JValue(p1));
                }
            }
        }
    }
}
