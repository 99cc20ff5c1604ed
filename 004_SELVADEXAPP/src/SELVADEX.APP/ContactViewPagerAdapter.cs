/*
 * Feeds a ViewPager with fragments from a list held by reference. ChangeData swaps the list and
 * notifies the pager. Because GetItemPosition reports every page as changed, the pager destroys
 * and re-instantiates all pages on each notification instead of keeping the ones it already has.
 */
using System;
using System.Collections.Generic;

using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Android.Content;

namespace SELVADEX.APP {
    public class ContactViewPagerAdapter : FragmentPagerAdapter
    {

        private List<Fragment> fragList;

        public ContactViewPagerAdapter (FragmentManager fm, List<Fragment> fragList ) : base (fm)
        {
            this.fragList = fragList;
        }

        public override Fragment GetItem (int position)
        {
            return fragList [position];
        }

        public override int Count {
            get {
                    return this.fragList.Count;
            }
        }
        public void ChangeData (List<Fragment> fragList )
        {
            this.fragList = fragList;
            this.NotifyDataSetChanged ();
        }

        public override Java.Lang.Object InstantiateItem (ViewGroup container, int position)
        {
            Fragment fragment = (Fragment)base.InstantiateItem (container, position);
            return fragment;
        }

        /// <summary>
        /// -2 is PagerAdapter.PositionNone; returning it for every object is what makes
        /// NotifyDataSetChanged drop the current pages.
        /// </summary>
        public override int GetItemPosition (Java.Lang.Object @object)
        {
            return -2;//这里必须为-2
        }
    }
}
