// Stand-in for Android's android.view.animation: Animation, TranslateAnimation, RotateAnimation, the
// interpolators and AnimationUtils. Nothing is drawn: a started animation raises AnimationStart, and
// AnimationEnd once its duration (times its repeats) has passed on the UI loop.
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.Views.Animations
{
	[Register ("android/view/animation/Animation", DoNotGenerateAcw = true)]
	public abstract partial class Animation : Java.Lang.Object
	{
		Handler handler;
		Action end;

		protected Animation () { }
		protected Animation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public long Duration { get; set; }
		public bool FillAfter { get; set; }
		public int RepeatCount { get; set; }
		public RepeatMode RepeatMode { get; set; } = RepeatMode.Restart;
		public IInterpolator Interpolator { get; set; }

		public event EventHandler<AnimationStartEventArgs> AnimationStart;
		public event EventHandler<AnimationEndEventArgs> AnimationEnd;

		/// <summary>Starts the animation now (the view it is set on, or started on, runs it).</summary>
		public void Start ()
		{
			Cancel ();
			if (AnimationStart != null)
				AnimationStart (this, new AnimationStartEventArgs (this));
			if (RepeatCount < 0)
				return;
			handler = new Handler ();
			end = () => { handler = null; if (AnimationEnd != null) AnimationEnd (this, new AnimationEndEventArgs (this)); };
			handler.PostDelayed (end, Duration * (RepeatCount + 1));
		}

		public void Reset () { Cancel (); }

		public void Cancel ()
		{
			if (handler != null)
				handler.RemoveCallbacks (end);
			handler = null;
		}

		public partial class AnimationStartEventArgs : EventArgs
		{
			public AnimationStartEventArgs (Animation animation) { Animation = animation; }
			public Animation Animation { get; private set; }
		}

		public partial class AnimationEndEventArgs : EventArgs
		{
			public AnimationEndEventArgs (Animation animation) { Animation = animation; }
			public Animation Animation { get; private set; }
		}
	}

	[Register ("android/view/animation/TranslateAnimation", DoNotGenerateAcw = true)]
	public partial class TranslateAnimation : Animation
	{
		public TranslateAnimation (float fromXDelta, float toXDelta, float fromYDelta, float toYDelta)
			: this (Dimension.Absolute, fromXDelta, Dimension.Absolute, toXDelta, Dimension.Absolute, fromYDelta, Dimension.Absolute, toYDelta) { }
		public TranslateAnimation (Dimension fromXType, float fromXValue, Dimension toXType, float toXValue, Dimension fromYType, float fromYValue, Dimension toYType, float toYValue)
		{
			FromX = fromXValue; ToX = toXValue; FromY = fromYValue; ToY = toYValue;
		}
		public float FromX { get; private set; }
		public float ToX { get; private set; }
		public float FromY { get; private set; }
		public float ToY { get; private set; }
	}

	[Register ("android/view/animation/RotateAnimation", DoNotGenerateAcw = true)]
	public partial class RotateAnimation : Animation
	{
		public RotateAnimation (float fromDegrees, float toDegrees) { FromDegrees = fromDegrees; ToDegrees = toDegrees; }
		public RotateAnimation (float fromDegrees, float toDegrees, Dimension pivotXType, float pivotXValue, Dimension pivotYType, float pivotYValue) : this (fromDegrees, toDegrees) { }
		public float FromDegrees { get; private set; }
		public float ToDegrees { get; private set; }
	}

	public enum Dimension { Absolute = 0, RelativeToSelf = 1, RelativeToParent = 2 }
	public enum RepeatMode { Restart = 1, Reverse = 2 }

	[Register ("android/view/animation/Interpolator", "", "Android.Views.Animations.IInterpolatorInvoker")]
	public partial interface IInterpolator : IJavaObject
	{
		float GetInterpolation (float input);
	}

	[Register ("android/view/animation/LinearInterpolator", DoNotGenerateAcw = true)]
	public partial class LinearInterpolator : Java.Lang.Object, IInterpolator
	{
		public float GetInterpolation (float input) { return input; }
	}

	[Register ("android/view/animation/AccelerateDecelerateInterpolator", DoNotGenerateAcw = true)]
	public partial class AccelerateDecelerateInterpolator : Java.Lang.Object, IInterpolator
	{
		public float GetInterpolation (float input) { return (float) (Math.Cos ((input + 1) * Math.PI) / 2.0) + 0.5f; }
	}

	[Register ("android/view/animation/OvershootInterpolator", DoNotGenerateAcw = true)]
	public partial class OvershootInterpolator : Java.Lang.Object, IInterpolator
	{
		const float Tension = 2.0f;
		public float GetInterpolation (float t) { t -= 1.0f; return t * t * ((Tension + 1) * t + Tension) + 1.0f; }
	}

	[Register ("android/view/animation/AnticipateInterpolator", DoNotGenerateAcw = true)]
	public partial class AnticipateInterpolator : Java.Lang.Object, IInterpolator
	{
		const float Tension = 2.0f;
		public float GetInterpolation (float t) { return t * t * ((Tension + 1) * t - Tension); }
	}

	[Register ("android/view/animation/AnimationUtils", DoNotGenerateAcw = true)]
	public partial class AnimationUtils : Java.Lang.Object
	{
		/// <summary>The platform's interpolator of that id (android.R.anim.linear_interpolator is the one the app loads).</summary>
		public static IInterpolator LoadInterpolator (Context context, int id)
		{
			if (id == Android.Resource.Animation.LinearInterpolator)
				return new LinearInterpolator ();
			throw new Android.Content.Res.Resources.NotFoundException ("Unknown interpolator resource ID #0x" + id.ToString ("x"));
		}
	}
}
