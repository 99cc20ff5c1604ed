// Stand-in for Android's android.graphics.Matrix: a 3x3 affine transform of points.
using System;
using Android.Runtime;

namespace Android.Graphics
{
	[Register ("android/graphics/Matrix", DoNotGenerateAcw = true)]
	public partial class Matrix : Java.Lang.Object
	{
		// a b c / d e f / 0 0 1: x' = a x + b y + c, y' = d x + e y + f
		float a = 1, b, c, d, e = 1, f;

		public Matrix () { }

		void Post (float na, float nb, float nc, float nd, float ne, float nf)
		{
			float a2 = na * a + nb * d, b2 = na * b + nb * e, c2 = na * c + nb * f + nc;
			float d2 = nd * a + ne * d, e2 = nd * b + ne * e, f2 = nd * c + ne * f + nf;
			a = a2; b = b2; c = c2; d = d2; e = e2; f = f2;
		}

		public bool PostTranslate (float dx, float dy) { Post (1, 0, dx, 0, 1, dy); return true; }
		public bool PostScale (float sx, float sy) { Post (sx, 0, 0, 0, sy, 0); return true; }
		public bool PostRotate (float degrees)
		{
			double r = degrees * Math.PI / 180;
			float cos = (float) Math.Round (Math.Cos (r), 6), sin = (float) Math.Round (Math.Sin (r), 6);
			Post (cos, -sin, 0, sin, cos, 0);
			return true;
		}
		internal void PostConcatInverse (Matrix m) { Post (m.a, m.b, m.c, m.d, m.e, m.f); }
		public void SetScale (float sx, float sy) { a = sx; b = 0; c = 0; d = 0; e = sy; f = 0; }

		/// <summary>Maps the points (x0, y0, x1, y1, ...) in place.</summary>
		public void MapPoints (float [] pts)
		{
			for (int i = 0; i + 1 < pts.Length; i += 2) {
				float x = pts [i], y = pts [i + 1];
				pts [i] = a * x + b * y + c;
				pts [i + 1] = d * x + e * y + f;
			}
		}

		/// <summary>Sets rect to the bounds of the mapped rect; true if it stays a rect (no rotation off the axes).</summary>
		public bool MapRect (RectF rect)
		{
			var p = new [] { rect.Left, rect.Top, rect.Right, rect.Top, rect.Left, rect.Bottom, rect.Right, rect.Bottom };
			MapPoints (p);
			rect.Set (Math.Min (Math.Min (p [0], p [2]), Math.Min (p [4], p [6])), Math.Min (Math.Min (p [1], p [3]), Math.Min (p [5], p [7])),
				Math.Max (Math.Max (p [0], p [2]), Math.Max (p [4], p [6])), Math.Max (Math.Max (p [1], p [3]), Math.Max (p [5], p [7])));
			return b == 0 && d == 0;
		}

		public bool Invert (Matrix inverse)
		{
			float det = a * e - b * d;
			if (det == 0)
				return false;
			float ia = e / det, ib = -b / det, id = -d / det, ie = a / det;
			inverse.a = ia; inverse.b = ib; inverse.c = -(ia * c + ib * f);
			inverse.d = id; inverse.e = ie; inverse.f = -(id * c + ie * f);
			return true;
		}
	}
}
