/*
 * Builds a vertical index strip of text labels inside a LinearLayout and turns touches on it into
 * key selections. InitIndexLayout must run first: it binds the layout, creates one TextView per
 * string with a height from getItemHeight, and registers itself as the touch listener.
 * UpdateByNeeded later relabels the labels in place when the count is unchanged, or rebuilds the
 * children from cached TextViews. OnTouch maps the finger's Y position to an entry by dividing by
 * the item height, and reports down, selecting and up to the listener given to SetSelectListener.
 */
using System;
using System.Collections.Generic;

using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Views.Animations;

namespace SELVADEX.APP {
	/// <summary>
	/// 动态序列helper
	/// </summary>
	public class DynamicIndextHelper : Java.Lang.Object, View.IOnTouchListener {

		/// <summary>
		/// The current strings, in the same order as the layout's children; touch positions index
		/// into this list.
		/// </summary>
		private List<String> _indexStrs;

		private readonly Context _context;

		/// <summary>
		/// The pixel height of each label, also the divisor that turns a touch Y into an index.
		/// </summary>
		private int _itemHeight;
		private LinearLayout _indexLayout;
		private IIndexSelectListener indexSelectListener;
		/// <summary>
		/// Cache of every TextView created so far; it can hold more views than current strings, and
		/// the extras are reused later.
		/// </summary>
		private List<TextView> textList;
		private DateTime lastTime;
		/// <summary>
		/// The top of the first label at touch-down, used as the origin for the index arithmetic in
		/// Move.
		/// </summary>
		private float firstViewY;


		public DynamicIndextHelper (Context context) {
			_context = context;
			textList = new List<TextView> ();
		}

		private TextView CreateIndexTextView (LinearLayout.LayoutParams lp, string tvStr) {

			TextView indexTextView = new TextView (_context);
            indexTextView.LayoutParameters = lp;
			indexTextView.Text = tvStr;
			indexTextView.SetPadding (2, 0, 2, 0);
			indexTextView.SetTextSize (Android.Util.ComplexUnitType.Sp, 12);
			indexTextView.Gravity = GravityFlags.Center;
			return indexTextView;
		}

		private LinearLayout.LayoutParams GetIndexTextItemParams (int height, int width = LinearLayout.LayoutParams.WrapContent) {
			// Named arguments send height to the height slot even though it is passed first.
			LinearLayout.LayoutParams layoutParams = new LinearLayout.LayoutParams (height: height, width: width);
			layoutParams.Gravity = GravityFlags.Center;
			return layoutParams;
		}

		private void Initial (LinearLayout indexLayout, int itemHeight, List<String> indexStrs) {
		}

		private int getItemHeight (List<string> indexStrs) {
			// Example: 1920px screen, 150px bottom tabs and 130px header leave 1640px. 10 entries
			// (fewer than 15) give 1640/20 = 82px; 26 entries give 1640/26 = 63px. Short lists use
			// half the per-entry share so they don't stretch over the screen. A result above
			// defaultItemHeight is only reduced by 6, not clamped.
			int headerBarHeight = _context.Resources.GetDimensionPixelSize (Resource.Dimension.HeaderBarHeight);
			int totalHeight = _context.Resources.DisplayMetrics.HeightPixels - (ActivityData.BottomMenuTabHeight + headerBarHeight);
			int tempItemHeight = 1;
			//根据元素数量适配行高
			if (indexStrs.Count < 15)
				tempItemHeight = totalHeight / (2 * indexStrs.Count);
			else
				tempItemHeight = totalHeight / indexStrs.Count;
			//考虑到tabHeight的边界，这里最大值可根据实际测试值进行调整
			int maxHeight = _context.Resources.GetDimensionPixelSize (Resource.Dimension.defaultItemHeight);
			if (tempItemHeight > maxHeight)
				tempItemHeight -= 6;
			return tempItemHeight;
		}

		public void UpdateByNeeded (List<String> indexStrs) {
			//比对
			int size = indexStrs.Count;
			// Same count: only labels whose text differs are rewritten; children and heights stay
			// as they are.
			if (size == this._indexStrs.Count) {
				for (int i = 0; i < indexStrs.Count; i++) {
					if (!this._indexStrs [i].Equals (indexStrs [i]))
						textList [i].Text = indexStrs [i];
				}
				this._indexStrs = indexStrs;
			} else {
				//清院页面
				if (this._indexLayout != null && this._indexLayout.ChildCount > 0)
					this._indexLayout.RemoveAllViews ();
				this._indexStrs = indexStrs;
				// A different count: the children are cleared and the height recomputed. This
				// relies on InitIndexLayout having set _indexLayout and _indexStrs.
				this._itemHeight = getItemHeight (indexStrs);
				LinearLayout.LayoutParams layoutParams = GetIndexTextItemParams (_itemHeight);

				// With fewer strings than cached views, the spare views stay in textList but are
				// not added to the layout.
				if (this._indexStrs.Count <= this.textList.Count) {
					//足够元素
					for (int i = 0; i < this._indexStrs.Count; i++) {
						textList [i].LayoutParameters = layoutParams;
						textList [i].Text = this._indexStrs [i];
						this._indexLayout.AddView (textList [i]);
					}
				} else {
					for (int i = 0; i < this.textList.Count; i++) {
						textList [i].LayoutParameters = layoutParams;
						textList [i].Text = this._indexStrs [i];
						this._indexLayout.AddView (textList [i]);
					}

					// New views are appended to the cache so later updates can reuse them.
					for (int i = this.textList.Count; i < this._indexStrs.Count; i++) {
						TextView tv = CreateIndexTextView (layoutParams, this._indexStrs [i]);
						this.textList.Add (tv);
						this._indexLayout.AddView (tv);
					}
				}
			}
		}

		/// <summary>
		/// 初始化序列控件
		/// include:
		/// 设定行高
		/// 塞元素
		/// </summary>
		/// <param name="indexLayout"></param>
		/// <param name="indexStrs"></param>
		public void InitIndexLayout (LinearLayout indexLayout, List<String> indexStrs) {

			// A null layout leaves all previous state untouched.
			if (indexLayout == null)
				return;
			//清理页面
			if (this._indexLayout != null && this._indexLayout.ChildCount > 0)
				this._indexLayout.RemoveAllViews ();
			// A different target layout that already has children is emptied too, so it holds only
			// index labels.
			if (!object.ReferenceEquals (indexLayout, _indexLayout) && indexLayout.ChildCount > 0)
				indexLayout.RemoveAllViews ();
			// The cache is dropped and every label is created fresh, unlike in UpdateByNeeded.
			this.textList.Clear ();
			this._indexStrs = indexStrs;
			this._indexLayout = indexLayout;

			this._itemHeight = getItemHeight (indexStrs);

			LinearLayout.LayoutParams layoutParams = GetIndexTextItemParams (_itemHeight);

			for (int i = 0; i < this._indexStrs.Count; i++) {
				string str = this._indexStrs [i];
				TextView tv = CreateIndexTextView (layoutParams, str);
				this.textList.Add (tv);
				this._indexLayout.AddView (tv);
			}

			// Touch handling starts only once this has run.
			this._indexLayout.SetOnTouchListener (this);
		}

		public bool OnTouch (View v, MotionEvent e) {
			switch (e.Action) {
				case MotionEventActions.Down:
					// Child tops and e.GetY are both relative to the index layout, so they can be
					// subtracted directly.
					View topChild = this._indexLayout.GetChildAt (0);
					firstViewY = topChild.Top;
					if (indexSelectListener != null)
						indexSelectListener.OnIndexDown ();
					_indexLayout.SetBackgroundColor (Color.ParseColor ("#606060"));
					break;
				case MotionEventActions.Move:
					float y = e.GetY ();

					// Example: firstViewY 10, item height 40, y 95 gives (95-10)/40 = 2.1,
					// truncated to 2, the third key. A slightly negative ratio such as -0.5
					// truncates to 0 and picks the first key.
					int currentPosition = (int)((y - firstViewY) / this._itemHeight);
					// Positions above the first row or below the last one are ignored.
					if (currentPosition > -1 && currentPosition < this._indexStrs.Count) {
						string key = this._indexStrs [currentPosition];
						if (indexSelectListener != null) {
							lastTime = DateTime.Now;
							indexSelectListener.OnSelecting (key);

						}
					}
					break;
				case MotionEventActions.Up:
					if (indexSelectListener != null)
						indexSelectListener.OnIndexUp ();

					_indexLayout.SetBackgroundColor (Color.ParseColor ("#00ffffff"));
					break;
			}
			// Returning true consumes the gesture, so Move and Up events keep arriving at this
			// listener.
			return true;
		}


		public void SetSelectListener (IIndexSelectListener l) {
			this.indexSelectListener = l;
		}
	}

}
