using System;
using Android.Widget;
using Android.Content;
using Android.Util;
using Android.Runtime;

namespace SELVADEX.APP
{
    /// <summary>
    /// 多类型ListView
    /// </summary>
    public class ZuniExpandableListView : ExpandableListView
    {
        /// <summary>
        /// The maximum vertical overscroll, in dp. A larger value lets the list be pulled further.
        /// </summary>
        private int MAX_Y_OVERSCROLL_DISTANCE = 150;//拉伸效果 ：此数越大效果越小

        private Context mContext;

        private int mMaxYOverscrollDistance;//LinstView滑动

        public ZuniExpandableListView(Context context) : base(context)
        {
            mContext = context;
            initBounceListView();
        }

        public ZuniExpandableListView(Context context, IAttributeSet attrs) :
            base(context, attrs)
        {
            mContext = context;
            initBounceListView();
        }

        /// <summary>
        /// This constructor skips initBounceListView, so mMaxYOverscrollDistance stays 0 and
        /// vertical overscroll is disabled for lists created this way.
        /// </summary>
        protected ZuniExpandableListView(IntPtr javaReference, JniHandleOwnership transfer) :
            base(javaReference, transfer)
        {
        }

        public ZuniExpandableListView(Context context, IAttributeSet attrs, int defStyle) :
            base(context, attrs, defStyle)
        {
            mContext = context;
            initBounceListView();
        }

        /// <summary>
        /// The distance is converted from dp to pixels, e.g. density 2.0 × 150 = 300 px, or density
        /// 3.0 × 150 = 450 px.
        /// </summary>
        private void initBounceListView()
        {
            //get the density of the screen and do some maths with it on the max overscroll distance
            //变量DENSITY中保存了屏幕密度
            float density = this.mContext.Resources.DisplayMetrics.Density;

            //滑动距离
            mMaxYOverscrollDistance = (int)(density * MAX_Y_OVERSCROLL_DISTANCE);
        }


        /// <summary>
        /// Only the vertical limit is replaced; the horizontal limit is passed through unchanged.
        /// Both ends of the list and both drags and flings use the same limit.
        /// </summary>
        protected override bool OverScrollBy(int deltaX, int deltaY, int scrollX,
                                             int scrollY, int scrollRangeX, int scrollRangeY,
                                             int maxOverScrollX, int maxOverScrollY,
                                             bool isTouchEvent)
        {
            //This is where the magic happens, we have replaced the incoming maxOverScrollY with our own custom variable mMaxYOverscrollDistance; 

            return base.OverScrollBy(deltaX, deltaY, scrollX, scrollY, scrollRangeX, scrollRangeY, maxOverScrollX, mMaxYOverscrollDistance, isTouchEvent);
        }
    }


}
