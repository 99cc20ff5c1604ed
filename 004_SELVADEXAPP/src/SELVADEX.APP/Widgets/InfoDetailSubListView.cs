/*
 * A ListView that measures itself tall enough to show all of its rows, so it can sit inside
 * another scrolling container without scrolling on its own.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace SELVADEX.APP
{
    /// <summary>
    /// 自定义ListView
    /// </summary>
    public class InfoDetailSubListView : ListView
    {
        public InfoDetailSubListView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {

        }

        public InfoDetailSubListView(Context context)
            : base(context)
        {

        }
        public InfoDetailSubListView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {

        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // The top two bits of a MeasureSpec hold the mode, so Int32.MaxValue >> 2 is the
            // largest size that fits; with AT_MOST the list reports the full height of its items
            // instead of a clipped window.
            int expandSpec = View.MeasureSpec.MakeMeasureSpec(Int32.MaxValue >> 2, MeasureSpecMode.AtMost);
            base.OnMeasure(widthMeasureSpec, expandSpec);
        }
    }
}
