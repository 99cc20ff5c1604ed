using System;
using Android.Runtime;

namespace Com.Jalvabex.Talnenex.Sdk.Api {

	[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/api/ImageObject", DoNotGenerateAcw=true)]
	public partial class ImageObject : global::Com.Jalvabex.Talnenex.Sdk.Api.BaseMediaObject {

		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/jalvabex/talnenex/sdk/api/ImageObject", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ImageObject); }
		}

		protected ImageObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public ImageObject () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (ImageObject)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_setImageObject_Landroid_graphics_Bitmap_;
		[Register ("setImageObject", "(Landroid/graphics/Bitmap;)V", "GetSetImageObject_Landroid_graphics_Bitmap_Handler")]
		public virtual unsafe void SetImageObject (global::Android.Graphics.Bitmap p0)
		{
			if (id_setImageObject_Landroid_graphics_Bitmap_ == IntPtr.Zero)
				id_setImageObject_Landroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "setImageObject", "(Landroid/graphics/Bitmap;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setImageObject_Landroid_graphics_Bitmap_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setImageObject", "(Landroid/graphics/Bitmap;)V"), new JValue (p0));
		}
	}
}
