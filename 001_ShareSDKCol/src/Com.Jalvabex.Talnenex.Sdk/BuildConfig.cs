/*
 * Exposes the Java BuildConfig class to C#. DEBUG is available as a compile-time constant, and a
 * no-argument constructor creates the Java object through JNI using a lazily resolved class
 * reference and constructor id.
 */
using System;
using Java.Lang;
using Android.Runtime;

namespace Com.Jalvabex.Talnenex.Sdk
{
   [Register("com/jalvabex/talnenex/sdk/BuildConfig", DoNotGenerateAcw = true)]
   public sealed class BuildConfig: Java.Lang.Object
    {
        /// <summary>
        /// As a C# const, true is built into callers at compile time rather than read from the Java
        /// field.
        /// </summary>
        [Register("DEBUG")]
        public const bool Debug = true;

        internal static IntPtr java_class_handle;

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/jalvabex/talnenex/sdk/BuildConfig", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override System.Type ThresholdType
        {
            get { return typeof(BuildConfig); }
        }

        internal BuildConfig(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        static IntPtr id_ctor;

        [Register(".ctor", "()V", "")]
        public BuildConfig()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java peer already exists, so no new Java object is
            // created.
            if (Handle != IntPtr.Zero)
                return;

            if (GetType() != typeof(BuildConfig))
            {
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V", new JValue[0]), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "()V", new JValue[0]);
                return;
            }

            // The no-argument constructor id is resolved on first construction and reused
            // afterwards.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor, new JValue[0]), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor, new JValue[0]);
        }
    }
}
