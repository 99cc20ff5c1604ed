/*
 * A ScrollView that lets its single child be dragged past the top or bottom by about 200 pixels,
 * at 40% of the finger's movement, and eases the child back to rest after release. OnFinishInflate
 * grabs the first child. OnTouchEvent offsets that child's own scroll on Move events, but only
 * while this view sits at its top or bottom. On Up it starts a Handler loop that steps the child's
 * offset back toward 0 every 5 ms. The handleStop flag ties the drag and the loop together: a new
 * drag clears it, which ends the loop at its next message.
 */
using System;
using Android.Widget;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.OS;

namespace SELVADEX.APP
{
    /// <summary>
	/// 父ScrollView
	/// 可以滑动的距离 ：MAX_SCROLL_HEIGHT = 200
	/// // 滑动距离：SCROLL_RATIO = 0.4f
	/// 嵌套在ScrollView中的listview不会自动滚动，只能让自定义的父ScrollView滚动
	/// </summary>
	public class ZuNiScrollView : ScrollView
    {
        /// <summary>
        /// The bound is checked before each step, so the offset can end up past 200 by up to one
        /// step of dis * 0.4.
        /// </summary>
        private static int MAX_SCROLL_HEIGHT = 200; // 上下滑动最多多少
        private static float SCROLL_RATIO = 0.4f; // 滑动距离


        private Context mContext;

        private View mView;

        /// <summary>
        /// Last finger Y: set on Down in OnInterceptTouchEvent and replaced on every Move, so each
        /// Move uses only the delta since the previous event.
        /// </summary>
        private float touchY;

        private int scrollY;

        // listView滑动停止
        private bool handleStop = false;

        // 手指离开屏幕滑动停止时，滑动的大小
        private int eachStep;

        private Handler resetPositionHandler;//移动事件处理


        private void InitHandler()
        {
            // Each message moves scrollY one eachStep toward 0, clamps to 0 if it crossed zero,
            // applies it to the child and reschedules itself in 5 ms; the loop stops once scrollY
            // is 0 or handleStop is false.
            resetPositionHandler = new Handler((msg) =>
            {
                if (scrollY != 0)
                {
                    if (handleStop)
                    {
                        scrollY -= eachStep;
                        // Crossing zero is clamped, e.g. with eachStep 9 the offset runs 95, 86
                        // ... 14, 5, then -4 becomes 0.
                        if ((eachStep < 0 && scrollY > 0) || (eachStep > 0 && scrollY < 0))
                        {
                            scrollY = 0;
                        }
                        mView.ScrollTo(0, scrollY);
                        resetPositionHandler.SendEmptyMessageDelayed(0, 5);
                    }
                }
            }
                         );
        }
        /*构造方法*/
        public ZuNiScrollView(Context context) :
            base(context)
        {
            this.mContext = context;
            InitHandler();
        }
        /*构造方法*/
        public ZuNiScrollView(Context context, IAttributeSet attrs) :
            base(context, attrs)
        {
            mContext = context;
            InitHandler();
        }
        /*构造方法*/
        public ZuNiScrollView(Context context, IAttributeSet attrs, int defStyle) :
            base(context, attrs, defStyle)
        {
            mContext = context;
            InitHandler();
        }
        /// <summary>
        /// Only a child present after inflation is seen; a view built in code without inflation
        /// keeps mView null, and touches then go straight to ScrollView.
        /// </summary>
        protected override void OnFinishInflate()
        {
            if (this.ChildCount > 0)
            {
                mView = this.GetChildAt(0);
            }
        }


        /*重写的触屏事件传递方法*/
        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            // Down is recorded in the intercept pass, which sees the event before the children do.
            if (ev.Action == MotionEventActions.Down)
            {
                touchY = ev.GetY();
            }
            return base.OnInterceptTouchEvent(ev);
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            if (mView == null)
            {
                return base.OnTouchEvent(e);
            }
            else
            {
                // The child's offset is adjusted in addition to, not instead of, ScrollView's own
                // handling; the base always receives the event too.
                commonOnTouchEvent(e);
            }

            return base.OnTouchEvent(e);
        }
        /*界面重绘滑动*/
        private void commonOnTouchEvent(MotionEvent ev)
        {
            switch (ev.Action)
            {
                case MotionEventActions.Down:
                    break;
                case MotionEventActions.Up:
                    // The return animation starts only when the child is actually displaced.
                    if (mView.ScrollY != 0)
                    {
                        handleStop = true;
                        animation();
                    }

                    break;
                case MotionEventActions.Move:
                    float tempDistance = ev.GetY();
                    // A positive dis means the finger moved up, e.g. 500 to 480 gives dis 20 and a
                    // child scroll of 8 pixels.
                    int dis = (int)(touchY - tempDistance);
                    //滑动距离的实时更新
                    touchY = tempDistance;
                    if (isNeedMove())
                    {
                        int currentDis = mView.ScrollY;
                        // The bounds are strict, so dragging stops adding offset once the offset
                        // reaches ±200.
                        if (currentDis < MAX_SCROLL_HEIGHT
                            && currentDis > -MAX_SCROLL_HEIGHT)
                        {
                            //进行滑动操作
                            mView.ScrollBy(0, (int)(dis * SCROLL_RATIO));
                            handleStop = false;
                        }

                    }
                    break;
            }
        }
        /*是否需要进行界面重绘滑动*/
        private bool isNeedMove()
        {
            int viewMeasuredHeight = mView.MeasuredHeight;
            int scrollHeight = Height;
            int needScrollHeight = viewMeasuredHeight - scrollHeight;
            int currentScrollY = ScrollY;
            // True at the top (ScrollY 0) or exactly at the bottom, e.g. child 1500 and view 1000
            // put the bottom at 500; anywhere in between, the normal scroll runs alone.
            if (currentScrollY == 0 || currentScrollY == needScrollHeight)
            {
                return true;
            }
            return false;
        }
        /*滑动停止的处理事件*/
        private void animation()
        {
            scrollY = mView.ScrollY;
            //(eachStep相当于速度)
            eachStep = scrollY / 10 != 0 ? scrollY / 10 : Math.Sign(scrollY);
            resetPositionHandler.SendEmptyMessage(0);
        }
    }
}
