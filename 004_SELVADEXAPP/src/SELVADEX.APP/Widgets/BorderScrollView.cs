/*
 * A horizontal scroll view that tells one listener when the scroll is at the right or left edge
 * and when a single scroll step moves more than 10 pixels either way. Each scroll change runs the
 * edge check first and then the direction check. The edge check needs the first child, which
 * SetOnBorderListener captures. The listener must therefore be set after the child is added; until
 * then only the left edge can be reported.
 */
using Android.Widget;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.OS;

namespace SELVADEX.APP
{
    /// <summary>
    /// 水平边界回弹滑动控件
    ///  水平ScrollView监听边界事件
    ///  左右边界回弹
    /// </summary>
    public class BorderScrollView : HorizontalScrollView
    {
        /// <summary>
        /// Callbacks fire on every qualifying scroll change, so onRight or onLeft can fire
        /// repeatedly while the view rests at an edge.
        /// </summary>
        public interface OnBorderListener
        {
            /**
             * 滑动右边界时触发
             */
            void onRight();

            /**
             * 滑动左边界触发
             */
            void onLeft();


            /**
             * 向左滑动
             */
            void ScrollLeft();

            /**
             * 向右滑动
             */
            void ScrollRight();
        }


       
        private OnBorderListener onBorderListener;//边界事件触发

        private View contentView;

        public BorderScrollView(Context context) : base(context)
        {
        }

        public BorderScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
        {

        }

        public BorderScrollView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {

        }

        protected override void OnScrollChanged(int l, int t, int oldl, int oldt)
        {
            base.OnScrollChanged(l, t, oldl, oldt);
            //左右边界
            DoOnBorderListener();
            //左滑右滑
            if (l - oldl > 10)
            {
                if (this.onBorderListener != null)
                {
                    // l is the new horizontal offset; moving from 100 to 115 (+15) calls
                    // ScrollRight, from 100 to 85 (-15) calls ScrollLeft, and steps of 10 pixels
                    // or less call neither.
                    this.onBorderListener.ScrollRight();
                }
            }
            else if (l - oldl < -10)
            {
                if (this.onBorderListener != null)
                {
                    this.onBorderListener.ScrollLeft();
                }
            }
        }

        public void SetOnBorderListener(OnBorderListener onBorderListener)
        {
            this.onBorderListener = onBorderListener;
            if (onBorderListener != null)
            {
                if (contentView == null)
                {
                    // The child is captured only once; a child added or replaced later is not
                    // picked up.
                    contentView = this.GetChildAt(0);
                }
            }
        }

        private void DoOnBorderListener()
        {
            // Right edge means the child's measured width is no more than the view width plus the
            // offset, e.g. child 1000, view 400, ScrollX 600 gives 1000 <= 1000 and fires onRight.
            // A child narrower than the view meets this on every change, so onLeft is then never
            // reached.
            if (contentView != null && contentView.MeasuredWidth <= Width + ScrollX)
            {
                if (onBorderListener != null)
                {
                    onBorderListener.onRight();
                }
            }
            else if (ScrollX == 0)
            {
                if (onBorderListener != null)
                {
                    onBorderListener.onLeft();
                }
            }
        }
    }
}
