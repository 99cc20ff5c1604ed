// Stand-in for Android's android.view.ViewGroup: a view holding child views, in order; touches go down to them.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	[Register ("android/view/ViewGroup", DoNotGenerateAcw = true)]
	public abstract partial class ViewGroup : View, IViewParent
	{
		readonly List<View> children = new List<View> ();

		protected ViewGroup (Context context) : base (context) { }
		protected ViewGroup (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected ViewGroup (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle) { }
		protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public int ChildCount { get { return children.Count; } }
		public View GetChildAt (int index) { return index >= 0 && index < children.Count ? children [index] : null; }
		public int IndexOfChild (View child) { return children.IndexOf (child); }

		public virtual void AddView (View child) { AddView (child, -1); }
		public virtual void AddView (View child, LayoutParams @params) { child.LayoutParameters = @params; AddView (child, -1); }
		public virtual void AddView (View child, int index, LayoutParams @params) { child.LayoutParameters = @params; AddView (child, index); }
		public virtual void AddView (View child, int width, int height) { AddView (child, new LayoutParams (width, height)); }
		public virtual void AddView (View child, int index)
		{
			if (child.Parent is ViewGroup)
				((ViewGroup) child.Parent).RemoveView (child);
			child.Parent = this;
			if (index < 0 || index > children.Count)
				children.Add (child);
			else
				children.Insert (index, child);
		}

		/// <summary>A touch goes to the view group's own OnTouchEvent when it intercepts it, else to the
		/// topmost child under it that handles it, else to its own.</summary>
		public override bool DispatchTouchEvent (MotionEvent e)
		{
			if (!OnInterceptTouchEvent (e))
				for (int i = children.Count - 1; i >= 0; i--) {
					var c = children [i];
					if (c.Visibility == ViewStates.Visible && (c.Width == 0 || (e.GetX () >= c.Left && e.GetX () < c.Right && e.GetY () >= c.Top && e.GetY () < c.Bottom)) && c.DispatchTouchEvent (e))
						return true;
				}
			return base.DispatchTouchEvent (e);
		}

		public virtual bool OnInterceptTouchEvent (MotionEvent ev) { return false; }

		/// <summary>The measure spec of a child of the given size (or MatchParent, WrapContent) under the parent's spec.</summary>
		public static int GetChildMeasureSpec (int spec, int padding, int childDimension)
		{
			var mode = MeasureSpec.GetMode (spec);
			int size = Math.Max (0, MeasureSpec.GetSize (spec) - padding);
			if (childDimension >= 0)
				return MeasureSpec.MakeMeasureSpec (childDimension, MeasureSpecMode.Exactly);
			if (childDimension == LayoutParams.MatchParent)
				return mode == MeasureSpecMode.Unspecified ? MeasureSpec.MakeMeasureSpec (0, mode) : MeasureSpec.MakeMeasureSpec (size, mode);
			return mode == MeasureSpecMode.Unspecified ? MeasureSpec.MakeMeasureSpec (0, mode) : MeasureSpec.MakeMeasureSpec (size, MeasureSpecMode.AtMost);
		}

		public virtual void RemoveView (View view) { if (children.Remove (view)) view.Parent = null; }
		public virtual void RemoveAllViews () { foreach (var c in children) c.Parent = null; children.Clear (); }

		internal override View FindViewTraversal (int id)
		{
			if (id == Id)
				return this;
			foreach (var c in children.ToArray ()) {
				var v = c.FindViewTraversal (id);
				if (v != null)
					return v;
			}
			return null;
		}

		[Register ("android/view/ViewGroup$LayoutParams", DoNotGenerateAcw = true)]
		public partial class LayoutParams : Java.Lang.Object
		{
			public const int FillParent = -1, MatchParent = -1, WrapContent = -2;
			public LayoutParams (int width, int height) { Width = width; Height = height; }
			public LayoutParams (LayoutParams source) : this (source.Width, source.Height) { }
			public int Width { get; set; }
			public int Height { get; set; }
		}

		[Register ("android/view/ViewGroup$MarginLayoutParams", DoNotGenerateAcw = true)]
		public partial class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams (int width, int height) : base (width, height) { }
			public MarginLayoutParams (LayoutParams source) : base (source) { }
			public int LeftMargin { get; set; }
			public int TopMargin { get; set; }
			public int RightMargin { get; set; }
			public int BottomMargin { get; set; }
			public void SetMargins (int left, int top, int right, int bottom) { LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom; }
		}
	}
}
