// Stand-in for Android's android.graphics.drawables.Drawable, ColorDrawable, BitmapDrawable and AnimationDrawable:
// what a resource, color or bitmap draws into its bounds on a canvas.
using System;
using Android.Runtime;

namespace Android.Graphics.Drawables
{
	[Register ("android/graphics/drawable/Drawable", DoNotGenerateAcw = true)]
	public abstract partial class Drawable : Java.Lang.Object
	{
		/// <summary>The resource the drawable was made from, or 0.</summary>
		public int ResourceId { get; internal set; }
		public int Alpha { get; private set; } = 255;
		public void SetAlpha (int alpha) { Alpha = alpha; }

		/// <summary>The drawable's own size, or -1 when it has none (a color).</summary>
		public virtual int IntrinsicWidth { get { return -1; } }
		public virtual int IntrinsicHeight { get { return -1; } }
		internal Rect Bounds { get; private set; } = new Rect ();
		public void SetBounds (int left, int top, int right, int bottom) { Bounds = new Rect (left, top, right, bottom); }
		public virtual void Draw (Canvas canvas) { }
	}

	[Register ("android/graphics/drawable/ColorDrawable", DoNotGenerateAcw = true)]
	public partial class ColorDrawable : Drawable
	{
		public ColorDrawable () { }
		public ColorDrawable (Color color) { Color = color; }
		public Color Color { get; set; }
		public override void Draw (Canvas canvas) { canvas.DrawRoundRect (new RectF (Bounds.Left, Bounds.Top, Bounds.Right, Bounds.Bottom), 0, 0, new Paint { Color = Color }); }
	}

	[Register ("android/graphics/drawable/BitmapDrawable", DoNotGenerateAcw = true)]
	public partial class BitmapDrawable : Drawable
	{
		public BitmapDrawable () { }
		public BitmapDrawable (Bitmap bitmap) { Bitmap = bitmap; }
		public Bitmap Bitmap { get; private set; }
		public override int IntrinsicWidth { get { return Bitmap == null ? -1 : Bitmap.Width; } }
		public override int IntrinsicHeight { get { return Bitmap == null ? -1 : Bitmap.Height; } }
		public override void Draw (Canvas canvas) { if (Bitmap != null) canvas.DrawBitmap (Bitmap, null, Bounds, null); }
	}

	[Register ("android/graphics/drawable/AnimationDrawable", DoNotGenerateAcw = true)]
	public partial class AnimationDrawable : Drawable
	{
		public AnimationDrawable () { }
		public bool IsRunning { get; private set; }
		public void Start () { IsRunning = true; }
		public void Stop () { IsRunning = false; }
	}
}
