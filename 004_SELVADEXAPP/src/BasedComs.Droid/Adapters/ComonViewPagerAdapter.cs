/*
 * Feeds a fixed list of already-built Views to a support ViewPager, one page per list entry. The
 * pager calls InstantiateItem to attach the page at a position and gets back that same View as the
 * page key, which is why IsViewFromObject compares by identity; DestroyItem detaches the View at
 * that position again.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

using Android.Content.Res;
using Android.Graphics;

namespace BasedComs.Droid
{
    /// <summary>
    /// 普通ViewPager数据适配器
    /// </summary>
    public class ComonViewPagerAdapter : Android.Support.V4.View.PagerAdapter
    {
        List<View> pageViews;
        public ComonViewPagerAdapter(List<View> pageViews)
        {
            this.pageViews = pageViews;
        }
        public override int Count
        {
            get
            {
                return this.pageViews.Count;
            }
        }

        public override bool IsViewFromObject(View view, Java.Lang.Object @object)
        {
            return view == @object;
        }

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            // Android's AddView throws if the View still has a parent, so a page must be destroyed
            // before the same position is instantiated again.
            container.AddView(this.pageViews[position]);
            return this.pageViews[position];
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            container.RemoveView(this.pageViews[position]);
        }
    }
}
