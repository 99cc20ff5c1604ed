/*
 * Static helpers for a paged bottom panel. PagingEmoji splits a flat emoji list into per-page
 * lists by calling GetPageItems once per page. The other methods build the Android views that show
 * those pages: a transparent grid per page, a transparent filler view and a row of page-indicator
 * dots. No state is kept between calls.
 */
using System.Collections.Generic;

using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;

using SELVADEX.BL;

namespace SELVADEX.APP
{
	public class PMBottomCreaterUtil
	{
		public static List<List<Emoji>> PagingEmoji (List<Emoji> emojis, int pageItemCount, bool isAddNull, bool isAddLast)
		{
			// Rounds up so a partial last page still gets its own list, e.g. 45 emojis at 20 per
			// page gives Ceiling(2.25) = 3 pages holding 20, 20 and 5 items.
			int pages = (int)System.Math.Ceiling(emojis.Count * 1.0 / pageItemCount);

			List<List<Emoji>> pageEmoji = new List<List<Emoji>>();
		
			for (int i = 0; i < pages; i++)
			{
				pageEmoji.Add(GetPageItems(emojis, i, pageItemCount, isAddNull, isAddLast));
			}

			return pageEmoji;
		}

		public static List<Emoji> GetPageItems(List<Emoji> emojis, int pageIndex, int pageItemCount, bool isAddNull, bool isAddLast)
		{
			// Any exception makes the method return null instead of a list, e.g. a pageIndex past
			// the end, which gives GetRange a negative count.
			try {
				int fromIndex = pageIndex * pageItemCount;      
				int toIndex = fromIndex + pageItemCount;    
				if (toIndex > emojis.Count)
					toIndex = emojis.Count;

				// GetRange returns a new list, so the padding and extra entry added below do not
				// change the source list.
				List<Emoji> list = emojis.GetRange(fromIndex, toIndex - fromIndex);      
				// With isAddNull a short page is padded with empty Emoji entries up to
				// pageItemCount, so 5 items at 20 per page become 20. With isAddLast one more
				// entry is appended after that, giving 21.
				if (isAddNull && list.Count < pageItemCount)
				{
					for (int i = list.Count; i < pageItemCount; i++)
					{
						list.Add(new Emoji());
					}
				}
			
				if (isAddLast) {
					list.Add (new Emoji () {
						value = Resource.Drawable.biaoqingdelete.ToString()
					});
				}

				return list;
			}
			catch (System.Exception)
			{
				return null;
			}
		}

		public static View CreateNullView(Context context)
		{
			View nullView = new View(context);
			nullView.SetBackgroundColor(Color.Transparent);
			return nullView;
		}

		public static GridView CreateGridView(Context context, int numColumns, int dipMargin)
		{
			GridView view = new GridView(context);
			view.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.FillParent, ViewGroup.LayoutParams.WrapContent);
			view.SetNumColumns(numColumns);
			view.SetBackgroundColor(Color.Transparent);
			view.SetHorizontalSpacing(dipMargin);
			view.SetVerticalSpacing(dipMargin);
			view.StretchMode = StretchMode.StretchColumnWidth;
			view.CacheColorHint = Color.Transparent;
			view.SetPadding(dipMargin, dipMargin / 2, dipMargin, dipMargin / 2);
			view.Selector = new Android.Graphics.Drawables.ColorDrawable(Color.Transparent);
			view.OverScrollMode = OverScrollMode.Never;
			view.SetGravity(GravityFlags.Center);
			return view;
		}

		public static List<ImageView> InitPoint(Context context, LinearLayout linear, int count)
		{
			// One LayoutParams instance is shared by every dot.
			LinearLayout.LayoutParams pointLayoutParams = InitPointParams();
			List<ImageView> pointViews = new List<ImageView>(count);
			for (int i = 0; i < count; i ++)
			{
				ImageView pointView = new ImageView(context);
				pointView.LayoutParameters = pointLayoutParams;
				pointViews.Add(pointView);
				// The first and last dots are hidden and dot 1 starts as the selected one. So with
				// count 5 only dots 1 to 3 show, and the first of them is highlighted.
				if (i == 0 || i == count - 1)
				{
					pointView.Visibility = ViewStates.Gone;
				}

				if (i == 1)
				{
					pointView.SetBackgroundResource(Resource.Drawable.pm_page_point_select);
				}
				else
				{
					pointView.SetBackgroundResource(Resource.Drawable.pm_page_point_normal);
				}
				linear.AddView(pointView);
			}

			return pointViews;
		}

		private static LinearLayout.LayoutParams InitPointParams()
		{
			LinearLayout.LayoutParams pointLayoutParams = new LinearLayout.LayoutParams(
				LinearLayout.LayoutParams.WrapContent,
				LinearLayout.LayoutParams.WrapContent);
			// Margins and size are set in pixels, giving 8 by 8 dots with 10 on each side.
			pointLayoutParams.LeftMargin = 10;
			pointLayoutParams.RightMargin = 10;
			pointLayoutParams.Width = 8;
			pointLayoutParams.Height = 8;
			
			return pointLayoutParams;
		}
	}
}
