// Stand-in for Android's android.view.SurfaceView, SurfaceHolder (and its Callback) and Surface: the
// holder tells its callbacks that the surface is made (and its size) on the UI loop.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	[Register ("android/view/SurfaceView", DoNotGenerateAcw = true)]
	public partial class SurfaceView : View
	{
		public SurfaceView (Context context) : base (context) { Holder = new SurfaceHolder (this); }
		public SurfaceView (Context context, IAttributeSet attrs) : base (context, attrs) { Holder = new SurfaceHolder (this); }
		protected SurfaceView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { Holder = new SurfaceHolder (this); }

		public ISurfaceHolder Holder { get; private set; }

		sealed class SurfaceHolder : Java.Lang.Object, ISurfaceHolder
		{
			readonly SurfaceView view;
			readonly List<ISurfaceHolderCallback> callbacks = new List<ISurfaceHolderCallback> ();

			public SurfaceHolder (SurfaceView view) { this.view = view; }

			public Surface Surface { get; } = new Surface ();
			public SurfaceType Type { get; private set; }

			public void AddCallback (ISurfaceHolderCallback callback)
			{
				callbacks.Add (callback);
				new Handler ().Post (() => {
					if (!callbacks.Contains (callback))
						return;
					callback.SurfaceCreated (this);
					callback.SurfaceChanged (this, Android.Graphics.Format.Rgb565, view.Width, view.Height);
				});
			}

			public void SetType (SurfaceType type) { Type = type; }
		}
	}

	[Register ("android/view/SurfaceHolder", "", "Android.Views.ISurfaceHolderInvoker")]
	public partial interface ISurfaceHolder : IJavaObject
	{
		Surface Surface { get; }
		void AddCallback (ISurfaceHolderCallback callback);
		void SetType (SurfaceType type);
	}

	[Register ("android/view/SurfaceHolder$Callback", "", "Android.Views.ISurfaceHolderCallbackInvoker")]
	public partial interface ISurfaceHolderCallback : IJavaObject
	{
		void SurfaceChanged (ISurfaceHolder holder, Android.Graphics.Format format, int width, int height);
		void SurfaceCreated (ISurfaceHolder holder);
		void SurfaceDestroyed (ISurfaceHolder holder);
	}

	[Register ("android/view/Surface", DoNotGenerateAcw = true)]
	public partial class Surface : Java.Lang.Object
	{
		internal Surface () { }
	}

	public enum SurfaceType { Normal = 0, Hardware = 1, Gpu = 2, PushBuffers = 3 }
}
