/*
 * Pager adapter over a fixed list of prebuilt page views. Each page view is added to the pager
 * when its position is instantiated and returned as its own key object. It is removed again by the
 * same position when destroyed.
 */
using System.Collections.Generic;

using Android.Views;
using Android.Support.V4.View;

using Java.Lang;

namespace SELVADEX.APP
{
	public class PMBottomPagerAdapter : PagerAdapter
	{
		private List<View> pageViews;
		
		public PMBottomPagerAdapter(List<View> pageViews)
		{
			this.pageViews = pageViews;
		}

		public override int Count
		{
			get{ return pageViews.Count; }
		}

		public override bool IsViewFromObject (View view, Java.Lang.Object @object)
		{
			// An identity check is enough because InstantiateItem returns the page view itself as
			// the key.
			return view == @object;
		}
		
		public override Java.Lang.Object InstantiateItem (ViewGroup container, int position)
		{
			container.AddView(pageViews[position]);
			return pageViews[position];
		}

		public override void DestroyItem (ViewGroup container, int position, Java.Lang.Object @object)
		{
			container.RemoveView(pageViews[position]);
		}
	}
}
