/*
 * Wraps a Java single-sign-on handler class so C# code can use it through JNI. Callers can
 * construct it from an Activity and an AuthInfo, ask whether the client app is installed, start
 * authorization by several routes, and forward activity results. Every call resolves the Java
 * class once through class_ref and caches method or field ids in static fields on first use. Java
 * reaches managed overrides in subclasses through the n_ bridge methods, whose delegates are named
 * in each Register attribute. The nested AuthType exposes three Java static fields as managed
 * wrapper objects.
 */
using System;
using Java.Lang;
using Android.App;
using Android.Content;
using Android.Runtime;
using Com.Jalvabex.Talnenex.Sdk.Auth;

namespace Com.Jalvabex.Talnenex.Sdk.Auth.Sso
{
     /// <summary>
     /// Binds this type to the existing Java class of that name. DoNotGenerateAcw stops a separate
     /// Java wrapper class being emitted for this exact type, because the Java class already
     /// exists.
     /// </summary>
     [Register("com/jalvabex/talnenex/sdk/auth/sso/SsoHandler", DoNotGenerateAcw = true)]
     public class SsoHandler: Java.Lang.Object
    {
        /// <summary>
        /// Because this is a C# const, its text is copied into calling assemblies at compile time
        /// and is not read from the Java field at run time. Changing it here means callers must be
        /// rebuilt.
        /// </summary>
        [Register("AUTH_FAILED_MSG")]
        public const string AuthFailedMsg = "auth failed!!!!!";

        /// <summary>
        /// A compile-time constant like AuthFailedMsg, exposed under the Java field name given in
        /// Register.
        /// </summary>
        [Register("AUTH_FAILED_NOT_INSTALL_MSG")]
        public const string AuthFailedNotInstallMsg = "not install talnenex client!!!!!";

        /// <summary>
        /// Starts as IntPtr.Zero. The first read of class_ref fills it with the JNI class
        /// reference, and later reads reuse it.
        /// </summary>
        internal static IntPtr java_class_handle;

        internal static IntPtr class_ref
        {
            // FindClass takes java_class_handle by ref and returns the cached reference after the
            // first lookup. Every method id, field id and static call below goes through this
            // property instead of searching for the class again.
            get { return JNIEnv.FindClass("com/jalvabex/talnenex/sdk/auth/sso/SsoHandler", ref java_class_handle); }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType mark where the Java binding ends. Instance members
        /// compare GetType() against ThresholdType to tell an exact SsoHandler from a managed
        /// subclass.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override System.Type ThresholdType
        {
            get { return typeof(SsoHandler); }
        }

        /// <summary>
        /// The runtime uses this to wrap a Java object that already exists. The transfer value says
        /// whether the wrapper takes ownership of the given JNI reference.
        /// </summary>
        protected SsoHandler(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Cached JNI id of the Java constructor taking an Activity and an AuthInfo. It is filled
        /// the first time a plain SsoHandler is constructed.
        /// </summary>
        static IntPtr id_ctor_Landroid_app_Activity_Lcom_jalvabex_talnenex_sdk_auth_AuthInfo_;

        [Register(".ctor", "(Landroid/app/Activity;Lcom/jalvabex/talnenex/sdk/auth/AuthInfo;)V", "")]
        public SsoHandler(Activity p0, AuthInfo p1)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java peer already exists, for example when Java created
            // the object and the runtime is building its managed side. Creating a second Java
            // instance is therefore skipped.
            if (Handle != IntPtr.Zero)
                return;

            // The order must match the JNI signature: args[0] is the Activity and args[1] is the
            // AuthInfo.
            JValue[] args = new JValue[2];
            args[0] = new JValue(p0);
            args[1] = new JValue(p1);

            // A managed subclass is created from its own type so that the Java object is the
            // subclass's wrapper class, whose overridden methods call back into managed code.
            // Creating the plain Java class instead would lose those overrides.
            if (GetType() != typeof(SsoHandler))
            {
                // TransferLocalRef lets this wrapper take over the local reference returned by
                // StartCreateInstance. FinishCreateInstance then runs the Java constructor with
                // the same signature and arguments.
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "(Landroid/app/Activity;Lcom/jalvabex/talnenex/sdk/auth/AuthInfo;)V", args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "(Landroid/app/Activity;Lcom/jalvabex/talnenex/sdk/auth/AuthInfo;)V", args);
                return;
            }

            // This is the path for an exact SsoHandler: the constructor id is looked up once and
            // reused by later constructions.
            if (id_ctor_Landroid_app_Activity_Lcom_jalvabex_talnenex_sdk_auth_AuthInfo_ == IntPtr.Zero)
                id_ctor_Landroid_app_Activity_Lcom_jalvabex_talnenex_sdk_auth_AuthInfo_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Landroid/app/Activity;Lcom/jalvabex/talnenex/sdk/auth/AuthInfo;)V");
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_app_Activity_Lcom_jalvabex_talnenex_sdk_auth_AuthInfo_, args), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_app_Activity_Lcom_jalvabex_talnenex_sdk_auth_AuthInfo_, args);
        }

        /// <summary>
        /// Created on first request and kept in a static field, so one delegate is reused and stays
        /// referenced while Java may call through it.
        /// </summary>
        static Delegate cb_isTalnenexAppInstalled;

        /// <summary>
        /// This is the connector named in the Register attribute on IsTalnenexAppInstalled. It
        /// hands the runtime a delegate to n_IsTalnenexAppInstalled, which serves Java calls for
        /// subclasses that override the property.
        /// </summary>
        static Delegate GetIsTalnenexAppInstalledHandler()
        {
            if (cb_isTalnenexAppInstalled == null)
                cb_isTalnenexAppInstalled = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsTalnenexAppInstalled);
            return cb_isTalnenexAppInstalled;
        }

        /// <summary>
        /// Entry point from Java. It finds the managed object for the Java this reference with
        /// DoNotTransfer, so the caller keeps the reference. It then reads the virtual property, so
        /// a subclass override answers the Java call.
        /// </summary>
        static bool n_IsTalnenexAppInstalled(IntPtr jnienv, IntPtr native__this)
        {
            SsoHandler __this = Java.Lang.Object.GetObject<SsoHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsTalnenexAppInstalled;
        }

        static IntPtr id_isTalnenexAppInstalled;

        /// <summary>
        /// Reads the Java isTalnenexAppInstalled() method, which returns a boolean as the ()Z
        /// signature shows.
        /// </summary>
        public virtual bool IsTalnenexAppInstalled
        {
            [Register("isTalnenexAppInstalled", "()Z", "GetIsTalnenexAppInstalledHandler")]
            get
            {
                if (id_isTalnenexAppInstalled == IntPtr.Zero)
                    id_isTalnenexAppInstalled = JNIEnv.GetMethodID(class_ref, "isTalnenexAppInstalled", "()Z");

                // An exact SsoHandler gets a normal virtual call. A subclass gets a non-virtual
                // call that runs the Java base method directly. A virtual call there would reach
                // the subclass's Java override, which calls back into the managed override and can
                // loop if that override calls base. The non-virtual branch looks up its method id
                // on every call instead of using the cached one.
                if (GetType() == ThresholdType)
                    return JNIEnv.CallBooleanMethod(Handle, id_isTalnenexAppInstalled);
                return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "isTalnenexAppInstalled", "()Z"));
            }
        }

        /// <summary>
        /// Delegate for the authorize bridge, created lazily in the same way as
        /// cb_isTalnenexAppInstalled.
        /// </summary>
        static Delegate cb_authorize_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_;

        static Delegate GetAuthorize_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_Handler()
        {
            if (cb_authorize_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_ == null)
                cb_authorize_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_Authorize_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_);
            return cb_authorize_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_;
        }

        /// <summary>
        /// Bridge from Java for authorize. Both this and the listener are wrapped with
        /// DoNotTransfer because their JNI references belong to the calling Java frame, not to this
        /// method.
        /// </summary>
        static void n_Authorize_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            SsoHandler __this = Java.Lang.Object.GetObject<SsoHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            ITalnenexAuthListener p0 = Java.Lang.Object.GetObject<ITalnenexAuthListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Authorize(p0);
        }

        static IntPtr id_authorize_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_;

        /// <summary>
        /// Puts the listener into a single JValue and calls Java authorize. It uses the same
        /// exact-type versus subclass dispatch as IsTalnenexAppInstalled, so a subclass calling
        /// base.Authorize runs the Java implementation without coming back here.
        /// </summary>
        [Register("authorize", "(Lcom/jalvabex/talnenex/sdk/auth/TalnenexAuthListener;)V", "GetAuthorize_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_Handler")]
        public virtual void Authorize(ITalnenexAuthListener p0)
        {
            if (id_authorize_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_ == IntPtr.Zero)
                id_authorize_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_ = JNIEnv.GetMethodID(class_ref, "authorize", "(Lcom/jalvabex/talnenex/sdk/auth/TalnenexAuthListener;)V");

            JValue[] args = new JValue[1];
            args[0] = new JValue(p0);

            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_authorize_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "authorize", "(Lcom/jalvabex/talnenex/sdk/auth/TalnenexAuthListener;)V"), args);
        }

        static Delegate cb_authorizeCallBack_IILandroid_content_Intent_;

        static Delegate GetAuthorizeCallBack_IILandroid_content_Intent_Handler()
        {
            if (cb_authorizeCallBack_IILandroid_content_Intent_ == null)
                cb_authorizeCallBack_IILandroid_content_Intent_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int, int, IntPtr>)n_AuthorizeCallBack_IILandroid_content_Intent_);
            return cb_authorizeCallBack_IILandroid_content_Intent_;
        }

        /// <summary>
        /// Bridge from Java for authorizeCallBack. The two ints arrive by value; only the Intent
        /// reference needs wrapping, and it is not owned here.
        /// </summary>
        static void n_AuthorizeCallBack_IILandroid_content_Intent_(IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
        {
            SsoHandler __this = Java.Lang.Object.GetObject<SsoHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Intent p2 = Java.Lang.Object.GetObject<Intent>(native_p2, JniHandleOwnership.DoNotTransfer);
            __this.AuthorizeCallBack(p0, p1, p2);
        }

        static IntPtr id_authorizeCallBack_IILandroid_content_Intent_;

        /// <summary>
        /// Forwards two ints and an Intent to Java authorizeCallBack in the order of the
        /// (IILandroid/content/Intent;)V signature. For example, AuthorizeCallBack(5, 7, data)
        /// fills args[0] with 5, args[1] with 7, and args[2] with data's Java reference.
        /// </summary>
        [Register("authorizeCallBack", "(IILandroid/content/Intent;)V", "GetAuthorizeCallBack_IILandroid_content_Intent_Handler")]
        public virtual void AuthorizeCallBack(int p0, int p1, Android.Content.Intent p2)
        {
            if (id_authorizeCallBack_IILandroid_content_Intent_ == IntPtr.Zero)
                id_authorizeCallBack_IILandroid_content_Intent_ = JNIEnv.GetMethodID(class_ref, "authorizeCallBack", "(IILandroid/content/Intent;)V");

            JValue[] args = new JValue[3];
            args[0] = new JValue(p0);
            args[1] = new JValue(p1);
            args[2] = new JValue(p2);

            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_authorizeCallBack_IILandroid_content_Intent_, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "authorizeCallBack", "(IILandroid/content/Intent;)V"), args);
        }

        /// <summary>
        /// Delegate for the authorizeClientSso bridge, created once on first request.
        /// </summary>
        static Delegate cb_authorizeClientSso_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_;

        static Delegate GetAuthorizeClientSso_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_Handler()
        {
            if (cb_authorizeClientSso_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_ == null)
                cb_authorizeClientSso_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_AuthorizeClientSso_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_);
            return cb_authorizeClientSso_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_;
        }

        /// <summary>
        /// Bridge from Java for authorizeClientSso. It wraps this and the listener without taking
        /// ownership, then calls the virtual managed method.
        /// </summary>
        static void n_AuthorizeClientSso_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            SsoHandler __this = Java.Lang.Object.GetObject<SsoHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            ITalnenexAuthListener p0 = Java.Lang.Object.GetObject<ITalnenexAuthListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.AuthorizeClientSso(p0);
        }

        static IntPtr id_authorizeClientSso_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_;

        /// <summary>
        /// Calls Java authorizeClientSso with the listener. It follows the same virtual or
        /// non-virtual choice as the other instance members.
        /// </summary>
        [Register("authorizeClientSso", "(Lcom/jalvabex/talnenex/sdk/auth/TalnenexAuthListener;)V", "GetAuthorizeClientSso_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_Handler")]
        public virtual void AuthorizeClientSso(ITalnenexAuthListener p0)
        {
            if (id_authorizeClientSso_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_ == IntPtr.Zero)
                id_authorizeClientSso_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_ = JNIEnv.GetMethodID(class_ref, "authorizeClientSso", "(Lcom/jalvabex/talnenex/sdk/auth/TalnenexAuthListener;)V");

            JValue[] args = new JValue[1];
            args[0] = new JValue(p0);

            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_authorizeClientSso_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "authorizeClientSso", "(Lcom/jalvabex/talnenex/sdk/auth/TalnenexAuthListener;)V"), args);
        }

        /// <summary>
        /// Delegate for the authorizeWeb bridge, created once on first request.
        /// </summary>
        static Delegate cb_authorizeWeb_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_;

        static Delegate GetAuthorizeWeb_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_Handler()
        {
            if (cb_authorizeWeb_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_ == null)
                cb_authorizeWeb_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_AuthorizeWeb_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_);
            return cb_authorizeWeb_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_;
        }

        /// <summary>
        /// Bridge from Java for authorizeWeb. It marshals this and the listener as the authorize
        /// bridge does.
        /// </summary>
        static void n_AuthorizeWeb_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            SsoHandler __this = Java.Lang.Object.GetObject<SsoHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            ITalnenexAuthListener p0 = Java.Lang.Object.GetObject<ITalnenexAuthListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.AuthorizeWeb(p0);
        }

        static IntPtr id_authorizeWeb_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_;

        /// <summary>
        /// Calls Java authorizeWeb with the listener. It follows the same dispatch rule as
        /// Authorize.
        /// </summary>
        [Register("authorizeWeb", "(Lcom/jalvabex/talnenex/sdk/auth/TalnenexAuthListener;)V", "GetAuthorizeWeb_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_Handler")]
        public virtual void AuthorizeWeb(ITalnenexAuthListener p0)
        {
            if (id_authorizeWeb_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_ == IntPtr.Zero)
                id_authorizeWeb_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_ = JNIEnv.GetMethodID(class_ref, "authorizeWeb", "(Lcom/jalvabex/talnenex/sdk/auth/TalnenexAuthListener;)V");

            JValue[] args = new JValue[1];
            args[0] = new JValue(p0);

            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_authorizeWeb_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "authorizeWeb", "(Lcom/jalvabex/talnenex/sdk/auth/TalnenexAuthListener;)V"), args);
        }

        static IntPtr id_isServiceExisted_Landroid_content_Context_Ljava_lang_String_;

        /// <summary>
        /// This is a static method, so there is no subclass dispatch and the connector in Register
        /// is empty. It always calls the Java static method on class_ref.
        /// </summary>
        [Register("isServiceExisted", "(Landroid/content/Context;Ljava/lang/String;)Landroid/content/ComponentName;", "")]
        public static ComponentName IsServiceExisted(Context p0, string p1)
        {
            if (id_isServiceExisted_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
                id_isServiceExisted_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetStaticMethodID(class_ref, "isServiceExisted", "(Landroid/content/Context;Ljava/lang/String;)Landroid/content/ComponentName;");

            // The managed string is copied into a new Java string held as a local reference. This
            // method owns that reference and deletes it after the call.
            IntPtr native_p1 = JNIEnv.NewString(p1);
            JValue[] args = new JValue[2];
            args[0] = new JValue(p0);
            args[1] = new JValue(native_p1);
            // TransferLocalRef hands the returned local reference to the ComponentName wrapper, so
            // it is not deleted here. Only the argument string's reference is released.
            ComponentName result = Java.Lang.Object.GetObject<ComponentName>(JNIEnv.CallStaticObjectMethod(class_ref, id_isServiceExisted_Landroid_content_Context_Ljava_lang_String_, args), JniHandleOwnership.TransferLocalRef);
            JNIEnv.DeleteLocalRef(native_p1);
            return result;
        }

        /// <summary>
        /// Wraps the nested Java enum. Its only constructor is internal and wraps an existing
        /// reference, so callers obtain values through the static properties below, which read the
        /// Java fields.
        /// </summary>
        [Register("com/jalvabex/talnenex/sdk/auth/sso/SsoHandler$AuthType", DoNotGenerateAcw = true)]
        public sealed class AuthType : Java.Lang.Enum
        {
            internal static IntPtr java_class_handle;

            internal static IntPtr class_ref
            {
                get { return JNIEnv.FindClass("com/jalvabex/talnenex/sdk/auth/sso/SsoHandler$AuthType", ref java_class_handle); }
            }

            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override System.Type ThresholdType
            {
                get { return typeof(SsoHandler.AuthType); }
            }

            internal AuthType(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Cached JNI field id of the static ALL field. Whichever of the getter or setter runs
            /// first resolves it.
            /// </summary>
            static IntPtr ALL_jfieldId;

            [Register("ALL")]
            public static SsoHandler.AuthType All
            {
                get
                {
                    if (ALL_jfieldId == IntPtr.Zero)
                        ALL_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "ALL", "Lcom/jalvabex/talnenex/sdk/auth/sso/SsoHandler$AuthType;");
                    // GetStaticObjectField returns a new local reference, and GetObject takes it
                    // over with TransferLocalRef. Each read therefore reflects the Java field's
                    // current value rather than a managed copy.
                    IntPtr handle = JNIEnv.GetStaticObjectField(class_ref, ALL_jfieldId);
                    return Java.Lang.Object.GetObject<SsoHandler.AuthType>(handle, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    if (ALL_jfieldId == IntPtr.Zero)
                        ALL_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "ALL", "Lcom/jalvabex/talnenex/sdk/auth/sso/SsoHandler$AuthType;");
                    // ToLocalJniHandle makes a local reference to the value's Java object and
                    // SetStaticField stores it in the field. The local reference is deleted
                    // afterwards because the Java field keeps its own reference.
                    IntPtr handle = JNIEnv.ToLocalJniHandle(value);
                    JNIEnv.SetStaticField(class_ref, ALL_jfieldId, handle);
                    JNIEnv.DeleteLocalRef(handle);
                }
            }

            /// <summary>
            /// Cached field id for SsoOnly, filled on first get or set, as with ALL_jfieldId.
            /// </summary>
            static IntPtr SsoOnly_jfieldId;

            [Register("SsoOnly")]
            public static SsoHandler.AuthType SsoOnly
            {
                get
                {
                    if (SsoOnly_jfieldId == IntPtr.Zero)
                        SsoOnly_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "SsoOnly", "Lcom/jalvabex/talnenex/sdk/auth/sso/SsoHandler$AuthType;");
                    // Same read pattern as All: the local reference from the Java field is handed
                    // to the returned wrapper.
                    IntPtr handle = JNIEnv.GetStaticObjectField(class_ref, SsoOnly_jfieldId);
                    return Java.Lang.Object.GetObject<SsoHandler.AuthType>(handle, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    if (SsoOnly_jfieldId == IntPtr.Zero)
                        SsoOnly_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "SsoOnly", "Lcom/jalvabex/talnenex/sdk/auth/sso/SsoHandler$AuthType;");
                    // Same write pattern as All: a temporary local reference is stored in the
                    // field, then released.
                    IntPtr handle = JNIEnv.ToLocalJniHandle(value);
                    JNIEnv.SetStaticField(class_ref, SsoOnly_jfieldId, handle);
                    JNIEnv.DeleteLocalRef(handle);
                }
            }

            /// <summary>
            /// Cached field id for WebOnly, filled on first get or set.
            /// </summary>
            static IntPtr WebOnly_jfieldId;

            [Register("WebOnly")]
            public static SsoHandler.AuthType WebOnly
            {
                get
                {
                    if (WebOnly_jfieldId == IntPtr.Zero)
                        WebOnly_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "WebOnly", "Lcom/jalvabex/talnenex/sdk/auth/sso/SsoHandler$AuthType;");
                    // Reads WebOnly's current Java value, transferring the local reference to the
                    // wrapper.
                    IntPtr handle = JNIEnv.GetStaticObjectField(class_ref, WebOnly_jfieldId);
                    return Java.Lang.Object.GetObject<SsoHandler.AuthType>(handle, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    if (WebOnly_jfieldId == IntPtr.Zero)
                        WebOnly_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "WebOnly", "Lcom/jalvabex/talnenex/sdk/auth/sso/SsoHandler$AuthType;");
                    // Stores the value into the Java field, then deletes the temporary local
                    // reference.
                    IntPtr handle = JNIEnv.ToLocalJniHandle(value);
                    JNIEnv.SetStaticField(class_ref, WebOnly_jfieldId, handle);
                    JNIEnv.DeleteLocalRef(handle);
                }
            }
        }
    }
}
