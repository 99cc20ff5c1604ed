/*
 * Exposes the Java RefreshTokenApi class to C#. Create calls the static Java factory, and
 * RefreshToken forwards two strings and a listener to the Java method of that name. Every JNI
 * class, method and callback lookup is done on first use and kept in a static field, so later
 * calls skip the lookup. A Java call into refreshToken comes back through the handler delegate to
 * n_RefreshToken, which wraps the arguments and runs the virtual RefreshToken, so a managed
 * override takes effect.
 */
using System;
using Android.Content;
using Android.Runtime;
using Com.Jalvabex.Talnenex.Sdk.Net;

namespace Com.Jalvabex.Talnenex.Sdk.Net.Openapi
{
    [Register("com/jalvabex/talnenex/sdk/net/openapi/RefreshTokenApi", DoNotGenerateAcw = true)]
    public class RefreshTokenApi : Java.Lang.Object
    {
        /// <summary>
        /// Filled in by JNIEnv.FindClass through the ref argument in class_ref, so the class is
        /// looked up once and then reused.
        /// </summary>
        internal static IntPtr java_class_handle;
        private static IntPtr id_create_Landroid_content_Context_;
        /// <summary>
        /// Kept after its first creation so that every registration of the refreshToken callback
        /// gets the same delegate.
        /// </summary>
        private static Delegate cb_refreshToken_Ljava_lang_String_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_net_RequestListener_;
        private static IntPtr id_refreshToken_Ljava_lang_String_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_net_RequestListener_;

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/jalvabex/talnenex/sdk/net/openapi/RefreshTokenApi", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(RefreshTokenApi); }
        }

        /// <summary>
        /// Wraps a Java reference that already exists; transfer tells the base class whether this
        /// wrapper now owns that reference.
        /// </summary>
        protected RefreshTokenApi(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register("create", "(Landroid/content/Context;)Lcom/jalvabex/talnenex/sdk/net/openapi/RefreshTokenApi;", "")]
        public static RefreshTokenApi Create(Context p0)
        {
            if (id_create_Landroid_content_Context_ == IntPtr.Zero)
                id_create_Landroid_content_Context_ = JNIEnv.GetStaticMethodID(class_ref, "create", "(Landroid/content/Context;)Lcom/jalvabex/talnenex/sdk/net/openapi/RefreshTokenApi;");
            // TransferLocalRef hands the local reference returned by create to the new wrapper,
            // which releases it.
            return GetObject<RefreshTokenApi>(JNIEnv.CallStaticObjectMethod(class_ref, id_create_Landroid_content_Context_, new JValue(p0)), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Named as the connector in RefreshToken's Register attribute; it returns the delegate
        /// through which Java calls land in n_RefreshToken.
        /// </summary>
        private static Delegate GetRefreshToken_Ljava_lang_String_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_net_RequestListener_Handler()
        {
            if (cb_refreshToken_Ljava_lang_String_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_net_RequestListener_ == null)
                cb_refreshToken_Ljava_lang_String_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_net_RequestListener_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>(n_RefreshToken_Ljava_lang_String_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_net_RequestListener_));
            return cb_refreshToken_Ljava_lang_String_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_net_RequestListener_;
        }

        /// <summary>
        /// Java keeps ownership of every incoming handle, so each is read with DoNotTransfer. The
        /// call goes through the virtual RefreshToken so that a managed subclass override receives
        /// it.
        /// </summary>
        private static void n_RefreshToken_Ljava_lang_String_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_net_RequestListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            RefreshTokenApi api = GetObject<RefreshTokenApi>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string first = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            string second = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            IRequestListener listener = GetObject<IRequestListener>(native_p2, JniHandleOwnership.DoNotTransfer);
            api.RefreshToken(first, second, listener);
        }

        [Register("refreshToken", "(Ljava/lang/String;Ljava/lang/String;Lcom/jalvabex/talnenex/sdk/net/RequestListener;)V", "GetRefreshToken_Ljava_lang_String_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_net_RequestListener_Handler")]
        public virtual void RefreshToken(string p0, string p1, IRequestListener p2)
        {
            if (id_refreshToken_Ljava_lang_String_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_net_RequestListener_ == IntPtr.Zero)
                id_refreshToken_Ljava_lang_String_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_net_RequestListener_ = JNIEnv.GetMethodID(class_ref, "refreshToken", "(Ljava/lang/String;Ljava/lang/String;Lcom/jalvabex/talnenex/sdk/net/RequestListener;)V");

            // NewString makes local references, which the last two lines of the method release.
            IntPtr firstHandle = JNIEnv.NewString(p0);
            IntPtr secondHandle = JNIEnv.NewString(p1);

            // For the exact wrapper type, a normal virtual call is made. A managed subclass
            // instead gets a nonvirtual call on this class's Java method, so calling
            // base.RefreshToken does not dispatch back into its own override and loop.
            if (GetType() == ThresholdType)
            {
                JNIEnv.CallVoidMethod(Handle, id_refreshToken_Ljava_lang_String_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_net_RequestListener_, new JValue(firstHandle), new JValue(secondHandle), new JValue(p2));
            }
            else
            {
                IntPtr methodId = JNIEnv.GetMethodID(ThresholdClass, "refreshToken", "(Ljava/lang/String;Ljava/lang/String;Lcom/jalvabex/talnenex/sdk/net/RequestListener;)V");
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, methodId, new JValue(firstHandle), new JValue(secondHandle), new JValue(p2));
            }

            JNIEnv.DeleteLocalRef(firstHandle);
            JNIEnv.DeleteLocalRef(secondHandle);
        }
    }
}
