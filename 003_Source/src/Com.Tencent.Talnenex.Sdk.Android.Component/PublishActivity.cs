/*
 * Wraps a Java Activity that is both a View click listener and an IHttpCallback, letting C# create
 * it and call or override onClick, onResult and zoomImage. Each of these has a public virtual
 * wrapper that calls the Java method through a JNI method ID cached in a static field. Each also
 * has a static n_ entry point, exposed as a delegate by its Get...Handler, through which Java
 * reaches a managed override. zoomImage returns a Bitmap, so its results are converted in both
 * directions: Java results become managed wrappers, and managed results become local JNI handles.
 */
using System;
using Android.Graphics;
using Android.Runtime;
using Com.Tencent.Talnenex.Sdk.Android.Network;

namespace Com.Tencent.Talnenex.Sdk.Android.Component
{
    [Register("com/tencent/talnenex/sdk/android/component/PublishActivity", DoNotGenerateAcw = true)]
    public class PublishActivity : global::Android.App.Activity, global::Android.Views.View.IOnClickListener, IHttpCallback
    {
        /// <summary>
        /// Class reference cache, filled by the first read of class_ref.
        /// </summary>
        internal static IntPtr java_class_handle;
        private static IntPtr id_ctor;
        private static Delegate cb_onClick_Landroid_view_View_;
        private static IntPtr id_onClick_Landroid_view_View_;
        private static Delegate cb_onResult_Ljava_lang_Object_;
        private static IntPtr id_onResult_Ljava_lang_Object_;
        /// <summary>
        /// Delegate and method ID for zoomImage, whose JNI signature takes a Bitmap and two doubles
        /// and returns a Bitmap.
        /// </summary>
        private static Delegate cb_zoomImage_Landroid_graphics_Bitmap_DD;
        private static IntPtr id_zoomImage_Landroid_graphics_Bitmap_DD;

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/tencent/talnenex/sdk/android/component/PublishActivity", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(PublishActivity); }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer decides whether this wrapper owns the passed
        /// reference.
        /// </summary>
        protected PublishActivity(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public PublishActivity()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when Handle is already non-zero, so no second Java object is created.
            if (Handle != IntPtr.Zero)
                return;

            if (GetType() != typeof(PublishActivity))
            {
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V", new JValue[0]), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "()V", new JValue[0]);
                return;
            }

            // Only an exact PublishActivity reaches this point; the no-argument constructor ID is
            // looked up once and cached.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor, new JValue[0]), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor, new JValue[0]);
        }

        private static Delegate GetOnClick_Landroid_view_View_Handler()
        {
            if (cb_onClick_Landroid_view_View_ == null)
                cb_onClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnClick_Landroid_view_View_);
            return cb_onClick_Landroid_view_View_;
        }

        private static void n_OnClick_Landroid_view_View_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // Java hands over borrowed references, so both peers are obtained with DoNotTransfer
            // and the Java side keeps ownership.
            PublishActivity self = Java.Lang.Object.GetObject<PublishActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Views.View p0 = Java.Lang.Object.GetObject<global::Android.Views.View>(native_p0, JniHandleOwnership.DoNotTransfer);
            self.OnClick(p0);
        }

        /**
         * 按钮点击事件
         */
        [Register("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
        public virtual void OnClick(global::Android.Views.View p0)
        {
            if (id_onClick_Landroid_view_View_ == IntPtr.Zero)
                id_onClick_Landroid_view_View_ = JNIEnv.GetMethodID(class_ref, "onClick", "(Landroid/view/View;)V");

            JValue[] args = new JValue[] { new JValue(p0) };
            // Subclasses call the Java onClick nonvirtually, so the bound implementation runs
            // instead of recursing through the subclass's override.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_onClick_Landroid_view_View_, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onClick", "(Landroid/view/View;)V"), args);
        }

        private static Delegate GetOnResult_Ljava_lang_Object_Handler()
        {
            if (cb_onResult_Ljava_lang_Object_ == null)
                cb_onResult_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnResult_Ljava_lang_Object_);
            return cb_onResult_Ljava_lang_Object_;
        }

        private static void n_OnResult_Ljava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            PublishActivity self = Java.Lang.Object.GetObject<PublishActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Java.Lang.Object p0 = Java.Lang.Object.GetObject<Java.Lang.Object>(native_p0, JniHandleOwnership.DoNotTransfer);
            self.OnResult(p0);
        }

        /**
         * 请求回调方法
         */
        [Register("onResult", "(Ljava/lang/Object;)V", "GetOnResult_Ljava_lang_Object_Handler")]
        public virtual void OnResult(Java.Lang.Object p0)
        {
            if (id_onResult_Ljava_lang_Object_ == IntPtr.Zero)
                id_onResult_Ljava_lang_Object_ = JNIEnv.GetMethodID(class_ref, "onResult", "(Ljava/lang/Object;)V");

            JValue[] args = new JValue[] { new JValue(p0) };
            // Same dispatch rule as OnClick: a virtual call for the exact type, a nonvirtual call
            // on ThresholdClass otherwise.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_onResult_Ljava_lang_Object_, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onResult", "(Ljava/lang/Object;)V"), args);
        }

        /// <summary>
        /// The Func delegate's IntPtr return carries the result Bitmap back to Java as a JNI
        /// handle.
        /// </summary>
        private static Delegate GetZoomImage_Landroid_graphics_Bitmap_DDHandler()
        {
            if (cb_zoomImage_Landroid_graphics_Bitmap_DD == null)
                cb_zoomImage_Landroid_graphics_Bitmap_DD = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, double, double, IntPtr>)n_ZoomImage_Landroid_graphics_Bitmap_DD);
            return cb_zoomImage_Landroid_graphics_Bitmap_DD;
        }

        private static IntPtr n_ZoomImage_Landroid_graphics_Bitmap_DD(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, double p1, double p2)
        {
            PublishActivity self = Java.Lang.Object.GetObject<PublishActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Bitmap p0 = Java.Lang.Object.GetObject<Bitmap>(native_p0, JniHandleOwnership.DoNotTransfer);
            // The managed override's Bitmap is turned into a local JNI handle, which Java receives
            // as the return value.
            return JNIEnv.ToLocalJniHandle(self.ZoomImage(p0, p1, p2));
        }

        /**
         * 缩放图片
         */
        [Register("zoomImage", "(Landroid/graphics/Bitmap;DD)Landroid/graphics/Bitmap;", "GetZoomImage_Landroid_graphics_Bitmap_DDHandler")]
        public virtual Bitmap ZoomImage(Bitmap p0, double p1, double p2)
        {
            if (id_zoomImage_Landroid_graphics_Bitmap_DD == IntPtr.Zero)
                id_zoomImage_Landroid_graphics_Bitmap_DD = JNIEnv.GetMethodID(class_ref, "zoomImage", "(Landroid/graphics/Bitmap;DD)Landroid/graphics/Bitmap;");

            // The Bitmap goes as an object reference and the two doubles as JNI double values, in
            // the order the signature lists them: Bitmap, double, double.
            JValue[] args = new JValue[] { new JValue(p0), new JValue(p1), new JValue(p2) };
            IntPtr result;
            if (GetType() == ThresholdType)
                result = JNIEnv.CallObjectMethod(Handle, id_zoomImage_Landroid_graphics_Bitmap_DD, args);
            else
                result = JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "zoomImage", "(Landroid/graphics/Bitmap;DD)Landroid/graphics/Bitmap;"), args);
            // The returned local reference is transferred to the Bitmap wrapper, which takes
            // ownership of it.
            return Java.Lang.Object.GetObject<Bitmap>(result, JniHandleOwnership.TransferLocalRef);
        }
    }
}
