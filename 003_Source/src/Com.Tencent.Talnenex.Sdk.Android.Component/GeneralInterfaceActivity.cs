/*
 * Wraps a Java Activity that also serves as a View click listener, letting C# create it and call
 * or override initInterface and onClick. Each method has a public virtual wrapper that calls into
 * Java through a cached JNI method ID. Each also has a static n_ entry point, handed out as a
 * delegate by its Get...Handler, that routes Java calls back to the managed virtual method. The
 * class reference, IDs and delegates are static fields filled on first use.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.Talnenex.Sdk.Android.Component
{
    [Register("com/tencent/talnenex/sdk/android/component/GeneralInterfaceActivity", DoNotGenerateAcw = true)]
    public class GeneralInterfaceActivity : global::Android.App.Activity, global::Android.Views.View.IOnClickListener
    {
        internal static IntPtr java_class_handle;
        private static IntPtr id_ctor;
        /// <summary>
        /// The cb_ fields stay null and the id_ fields stay zero until the first handler request or
        /// call fills them.
        /// </summary>
        private static Delegate cb_initInterface;
        private static IntPtr id_initInterface;
        private static Delegate cb_onClick_Landroid_view_View_;
        private static IntPtr id_onClick_Landroid_view_View_;

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/tencent/talnenex/sdk/android/component/GeneralInterfaceActivity", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(GeneralInterfaceActivity); }
        }

        /// <summary>
        /// Lets the runtime build a wrapper around a Java object it already holds; transfer
        /// controls who owns that reference.
        /// </summary>
        protected GeneralInterfaceActivity(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public GeneralInterfaceActivity()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when Handle is already set, so only one Java object backs this
            // wrapper.
            if (Handle != IntPtr.Zero)
                return;

            if (GetType() != typeof(GeneralInterfaceActivity))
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
        /// Built once and cached, so the same delegate is returned on every request for the
        /// initInterface handler.
        /// </summary>
        private static Delegate GetInitInterfaceHandler()
        {
            if (cb_initInterface == null)
                cb_initInterface = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_InitInterface);
            return cb_initInterface;
        }

        private static void n_InitInterface(IntPtr jnienv, IntPtr native__this)
        {
            GeneralInterfaceActivity self = Java.Lang.Object.GetObject<GeneralInterfaceActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.InitInterface();
        }

        /**
         * 初始化界面元素
         */
        [Register("initInterface", "()V", "GetInitInterfaceHandler")]
        public virtual void InitInterface()
        {
            if (id_initInterface == IntPtr.Zero)
                id_initInterface = JNIEnv.GetMethodID(class_ref, "initInterface", "()V");

            // No arguments are passed; a managed subclass takes the nonvirtual path so the Java
            // initInterface runs rather than recursing into the override.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_initInterface);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "initInterface", "()V"));
        }

        private static Delegate GetOnClick_Landroid_view_View_Handler()
        {
            if (cb_onClick_Landroid_view_View_ == null)
                cb_onClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnClick_Landroid_view_View_);
            return cb_onClick_Landroid_view_View_;
        }

        private static void n_OnClick_Landroid_view_View_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            GeneralInterfaceActivity self = Java.Lang.Object.GetObject<GeneralInterfaceActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The clicked View is wrapped without taking ownership of the reference Java still
            // holds.
            global::Android.Views.View p0 = Java.Lang.Object.GetObject<global::Android.Views.View>(native_p0, JniHandleOwnership.DoNotTransfer);
            self.OnClick(p0);
        }

        [Register("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
        public virtual void OnClick(global::Android.Views.View p0)
        {
            if (id_onClick_Landroid_view_View_ == IntPtr.Zero)
                id_onClick_Landroid_view_View_ = JNIEnv.GetMethodID(class_ref, "onClick", "(Landroid/view/View;)V");

            JValue[] args = new JValue[] { new JValue(p0) };
            // The exact type calls onClick virtually with the cached ID; a subclass uses a
            // nonvirtual call on ThresholdClass, with the method ID fetched again each time.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_onClick_Landroid_view_View_, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onClick", "(Landroid/view/View;)V"), args);
        }
    }
}
