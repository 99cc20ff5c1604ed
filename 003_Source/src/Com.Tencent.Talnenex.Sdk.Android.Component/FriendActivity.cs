/*
 * Wraps a Java Activity class so C# code can construct it, call its onResult,
 * onTouchingLetterChanged and search methods, and override them in a managed subclass. The same
 * methods satisfy the LetterListView touching-letter listener and IHttpCallback interfaces. For
 * each Java method, a public virtual wrapper looks up and caches the JNI method ID and calls into
 * Java. A static n_ method, handed out as a delegate by its Get...Handler, carries calls from Java
 * back to the managed virtual method. The class reference, method IDs and delegates sit in static
 * fields shared by every instance and are filled on first use.
 */
using System;
using Android.Runtime;
using Com.Tencent.Talnenex.Sdk.Android.Network;

namespace Com.Tencent.Talnenex.Sdk.Android.Component
{
    [Register("com/tencent/talnenex/sdk/android/component/FriendActivity", DoNotGenerateAcw = true)]
    public class FriendActivity : global::Android.App.Activity, LetterListView.IOnTouchingLetterChangedListener, IHttpCallback
    {
        /// <summary>
        /// Holds the Java class reference once FindClass has resolved it; IntPtr.Zero means it has
        /// not been looked up yet.
        /// </summary>
        internal static IntPtr java_class_handle;
        private static IntPtr id_ctor;
        /// <summary>
        /// Each cb_ field caches the delegate its Get...Handler builds, and each id_ field caches
        /// the JNI method ID found on the first call; null or zero means not yet created.
        /// </summary>
        private static Delegate cb_onResult_Ljava_lang_Object_;
        private static IntPtr id_onResult_Ljava_lang_Object_;
        private static Delegate cb_onTouchingLetterChanged_I;
        private static IntPtr id_onTouchingLetterChanged_I;
        private static Delegate cb_search_Ljava_lang_String_;
        private static IntPtr id_search_Ljava_lang_String_;

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/tencent/talnenex/sdk/android/component/FriendActivity", ref java_class_handle); }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType give the wrapper methods the Java class and managed
        /// type this binding stands for, so they can tell when the instance is a managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(FriendActivity); }
        }

        /// <summary>
        /// Used when the runtime wraps a Java object that already exists; transfer says whether
        /// this wrapper takes over the given reference.
        /// </summary>
        protected FriendActivity(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public FriendActivity()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java object is already attached, so creating a second one
            // is skipped.
            if (Handle != IntPtr.Zero)
                return;

            // For a managed subclass, the Java object is created from that subclass's own Java
            // type, so its overrides are reachable from Java.
            if (GetType() != typeof(FriendActivity))
            {
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V", new JValue[0]), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "()V", new JValue[0]);
                return;
            }

            // The constructor ID is looked up once and reused; TransferLocalRef hands the new
            // local reference to this wrapper.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor, new JValue[0]), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor, new JValue[0]);
        }

        private static Delegate GetOnResult_Ljava_lang_Object_Handler()
        {
            if (cb_onResult_Ljava_lang_Object_ == null)
                cb_onResult_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnResult_Ljava_lang_Object_);
            return cb_onResult_Ljava_lang_Object_;
        }

        /// <summary>
        /// Java calls this entry point; it finds the managed peers for this and the argument
        /// without taking ownership of either reference, then dispatches virtually so a subclass
        /// override runs.
        /// </summary>
        private static void n_OnResult_Ljava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            FriendActivity self = Java.Lang.Object.GetObject<FriendActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Java.Lang.Object p0 = Java.Lang.Object.GetObject<Java.Lang.Object>(native_p0, JniHandleOwnership.DoNotTransfer);
            self.OnResult(p0);
        }

        /**
         * 网络请求回调方法
         */
        [Register("onResult", "(Ljava/lang/Object;)V", "GetOnResult_Ljava_lang_Object_Handler")]
        public virtual void OnResult(Java.Lang.Object p0)
        {
            if (id_onResult_Ljava_lang_Object_ == IntPtr.Zero)
                id_onResult_Ljava_lang_Object_ = JNIEnv.GetMethodID(class_ref, "onResult", "(Ljava/lang/Object;)V");

            JValue[] args = new JValue[] { new JValue(p0) };
            // An exact FriendActivity calls the Java method virtually. A managed subclass calls
            // this class's Java implementation nonvirtually, because a virtual call would land in
            // the subclass's Java override and loop back into managed code. That path looks up the
            // method ID on every call instead of using the cache.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_onResult_Ljava_lang_Object_, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onResult", "(Ljava/lang/Object;)V"), args);
        }

        private static Delegate GetOnTouchingLetterChanged_IHandler()
        {
            if (cb_onTouchingLetterChanged_I == null)
                cb_onTouchingLetterChanged_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_OnTouchingLetterChanged_I);
            return cb_onTouchingLetterChanged_I;
        }

        private static void n_OnTouchingLetterChanged_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            FriendActivity self = Java.Lang.Object.GetObject<FriendActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.OnTouchingLetterChanged(p0);
        }

        [Register("onTouchingLetterChanged", "(I)V", "GetOnTouchingLetterChanged_IHandler")]
        public virtual void OnTouchingLetterChanged(int p0)
        {
            if (id_onTouchingLetterChanged_I == IntPtr.Zero)
                id_onTouchingLetterChanged_I = JNIEnv.GetMethodID(class_ref, "onTouchingLetterChanged", "(I)V");

            JValue[] args = new JValue[] { new JValue(p0) };
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_onTouchingLetterChanged_I, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onTouchingLetterChanged", "(I)V"), args);
        }

        private static Delegate GetSearch_Ljava_lang_String_Handler()
        {
            if (cb_search_Ljava_lang_String_ == null)
                cb_search_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_Search_Ljava_lang_String_);
            return cb_search_Ljava_lang_String_;
        }

        private static void n_Search_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            FriendActivity self = Java.Lang.Object.GetObject<FriendActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            self.Search(p0);
        }

        /**
         * 搜索监听
         */
        [Register("search", "(Ljava/lang/String;)V", "GetSearch_Ljava_lang_String_Handler")]
        public virtual void Search(string p0)
        {
            if (id_search_Ljava_lang_String_ == IntPtr.Zero)
                id_search_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "search", "(Ljava/lang/String;)V");

            // Creates a Java string from p0; its local reference must stay valid until the call
            // returns.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            JValue[] args = new JValue[] { new JValue(native_p0) };
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_search_Ljava_lang_String_, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "search", "(Ljava/lang/String;)V"), args);
            // Released after the call so repeated searches do not fill the JNI local reference
            // table.
            JNIEnv.DeleteLocalRef(native_p0);
        }
    }
}
