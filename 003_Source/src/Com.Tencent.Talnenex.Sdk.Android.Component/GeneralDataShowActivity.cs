/*
 * Wraps a Java Activity class that exposes only a no-argument constructor, letting C# create it or
 * wrap an existing instance; class_ref resolves the Java class once into java_class_handle, and
 * the constructor ID is cached in id_ctor on first use.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.Talnenex.Sdk.Android.Component
{
    [Register("com/tencent/talnenex/sdk/android/component/GeneralDataShowActivity", DoNotGenerateAcw = true)]
    public class GeneralDataShowActivity : global::Android.App.Activity
    {
        internal static IntPtr java_class_handle;
        private static IntPtr id_ctor;

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/tencent/talnenex/sdk/android/component/GeneralDataShowActivity", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(GeneralDataShowActivity); }
        }

        /// <summary>
        /// Called by the runtime to wrap a Java object it already holds.
        /// </summary>
        protected GeneralDataShowActivity(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public GeneralDataShowActivity()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // When a managed subclass is being built, its own Java type is instantiated instead,
            // and the cached constructor ID for this class is not used.
            if (GetType() != typeof(GeneralDataShowActivity))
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
    }
}
