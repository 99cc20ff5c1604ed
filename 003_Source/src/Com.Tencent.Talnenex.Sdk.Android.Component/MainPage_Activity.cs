/*
 * Wraps a Java Activity so C# can create it and call or override its init method. Calls from C# go
 * through Init, which caches the JNI method ID and invokes Java. Calls from Java enter through
 * n_Init, whose delegate GetInitHandler creates once, and reach the managed virtual Init. The
 * class reference and IDs are static and resolved on first use.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.Talnenex.Sdk.Android.Component
{
    [Register("com/tencent/talnenex/sdk/android/component/MainPage_Activity", DoNotGenerateAcw = true)]
    public class MainPage_Activity : global::Android.App.Activity
    {
        internal static IntPtr java_class_handle;
        private static IntPtr id_ctor;
        private static Delegate cb_init;
        private static IntPtr id_init;

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/tencent/talnenex/sdk/android/component/MainPage_Activity", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(MainPage_Activity); }
        }

        protected MainPage_Activity(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public MainPage_Activity()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // A managed subclass is created through its own Java type so Java can reach its
            // overrides.
            if (GetType() != typeof(MainPage_Activity))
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

        private static Delegate GetInitHandler()
        {
            if (cb_init == null)
                cb_init = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_Init);
            return cb_init;
        }

        /// <summary>
        /// Looks up the managed peer for the Java this without taking ownership, then calls Init
        /// virtually so a subclass override is what runs.
        /// </summary>
        private static void n_Init(IntPtr jnienv, IntPtr native__this)
        {
            MainPage_Activity self = Java.Lang.Object.GetObject<MainPage_Activity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.Init();
        }

        [Register("init", "()V", "GetInitHandler")]
        public virtual void Init()
        {
            if (id_init == IntPtr.Zero)
                id_init = JNIEnv.GetMethodID(class_ref, "init", "()V");

            // A subclass instance calls the Java init nonvirtually on ThresholdClass, since a
            // virtual call would reach the subclass's Java override and loop back into managed
            // code.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_init);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "init", "()V"));
        }
    }
}
