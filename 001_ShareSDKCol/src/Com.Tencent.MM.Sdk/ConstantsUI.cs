/*
 * Exposes the Java class ConstantsUI and its nested Contact class to C# as JNI wrappers. Their
 * string constants are compiled into C#, so reading them needs no JNI call.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.MM.Sdk
{
    [Register("com/tencent/mm/sdk/ConstantsUI", DoNotGenerateAcw = true)]
    public sealed class ConstantsUI : Java.Lang.Object
    {
        [Register("PREF_FILE_PATH")]
        public const string PrefFilePath = "";

        internal static IntPtr java_class_handle;

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/tencent/mm/sdk/ConstantsUI", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(ConstantsUI); }
        }

        /// <summary>
        /// Internal constructors only wrap Java references that already exist, so managed code
        /// outside this assembly cannot create these objects.
        /// </summary>
        internal ConstantsUI(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register("com/tencent/mm/sdk/ConstantsUI$Contact", DoNotGenerateAcw = true)]
        public sealed class Contact : Java.Lang.Object
        {
            /// <summary>
            /// Compile-time constant mirrored from the Java field KUser; changing it here does not
            /// change the Java value.
            /// </summary>
            [Register("KUser")]
            public const string KUser = "Contact_User";

            internal static IntPtr java_class_handle;

            internal static IntPtr class_ref
            {
                get { return JNIEnv.FindClass("com/tencent/mm/sdk/ConstantsUI$Contact", ref java_class_handle); }
            }

            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override Type ThresholdType
            {
                get { return typeof(Contact); }
            }

            internal Contact(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }
        }
    }
}
