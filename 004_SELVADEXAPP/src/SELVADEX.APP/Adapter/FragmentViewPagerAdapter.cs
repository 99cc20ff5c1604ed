/*
 * Serves a fixed list of fragments to a ViewPager through FragmentPagerAdapter, which calls
 * GetItem only for a position that has no fragment yet; Count and GetItem both read the list
 * passed in.
 */
using System.Collections.Generic;

using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;
using Android.Support.V4.View;

namespace SELVADEX.APP
{
    public class FragmentViewPagerAdapter : FragmentPagerAdapter
    {
        FragmentManager fm;
        List<Fragment> fragList;

        public FragmentViewPagerAdapter(FragmentManager fm, List<Fragment> fragList)
            : base(fm)
        {
            this.fm = fm;
            this.fragList = fragList;
        }

        public override Fragment GetItem(int position)
        {
            return fragList[position];
        }

        public override int Count
        {
            get { return fragList.Count; }
        }
    }
}
