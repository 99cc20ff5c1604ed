/*
 * Auto-scrolling pager carousel with an optional row of indicator dots. initViewPager must run
 * first: it creates the handler and the pager and stores the adapter that initIndicator, the
 * scroll task and the page listener all read. startUpdate runs ScrollTask on a single background
 * thread every PerTaskTime seconds. The task advances currentItem only while MyViewPager reports
 * no finger on it, then posts a message whose handler calls SetCurrentItem with animation.
 * PageSelected writes the shown position back into currentItem and moves the indicator highlight,
 * so swipes and timed scrolls share one position counter.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Java.Util.Concurrent;

namespace BasedComs.Droid.Views
{
    public class CarouselRelativeLayout : RelativeLayout
    {
        /// <summary>
        /// The pager being driven; ScrollTask also locks on this instance while it advances
        /// currentItem.
        /// </summary>
        private MyViewPager mViewPage;
        public PagerAdapter adapter;
        private LinearLayout indicatorLayout;
       
        /// <summary>
        /// Set only by initIndicator; without it PageSelected leaves indicatorLayout alone, so a
        /// carousel can run with no dots.
        /// </summary>
        private bool isContainsIndicator;

        /// <summary>
        /// Index of the page to show next; both writers reduce it modulo adapter.Count, keeping it
        /// in 0..Count-1.
        /// </summary>
        private int currentItem = 0;
        /// <summary>
        /// Seconds, used as both the first delay and the period of the timer; a new PerTaskTime
        /// takes effect only on the next startUpdate.
        /// </summary>
        private int schecudleTime = 3;
        public int PerTaskTime { 
            get { return schecudleTime; }
            set { schecudleTime = value; }
        }
        private IScheduledExecutorService updateService;
        private View.IOnTouchListener pagerTouchLstenr;
        /// <summary>
        /// Index of the dot currently enabled; starts at 0 to match the first dot that
        /// initIndicator enables.
        /// </summary>
        private int oldPosition = 0;
        /// <summary>
        /// Created with no Looper argument, so it is bound to the thread that calls initViewPager
        /// and runs handleMsg there instead of on the timer thread.
        /// </summary>
        private Android.OS.Handler viewPagerHandler;

        public CarouselRelativeLayout(Context context)
            : base(context)
        {
        }
        

        public CarouselRelativeLayout(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        /// <summary>
        /// 初始化viewPager
        /// </summary>
        /// <param name="adapter"></param>
        public void initViewPager(PagerAdapter adapter)
        {
            // A null adapter is rejected with ArgumentException before anything is created or
            // added.
            if (adapter == null)
                throw new System.ArgumentException("参数不能为空");
            // Must exist before startUpdate, because ScrollTask posts its messages through this
            // handler.
            viewPagerHandler = new Android.OS.Handler(handleMsg);
            var lp = new LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            mViewPage = new MyViewPager(this.Context);
            mViewPage.LayoutParameters = lp;
            mViewPage.SetOnTouchListener(pagerTouchLstenr);
            this.adapter = adapter;
            mViewPage.Adapter = adapter;
            mViewPage.PageSelected -= mViewPage_PageSelected;
            mViewPage.PageSelected += mViewPage_PageSelected;
            // Added before any indicator, so a later initIndicator row is drawn on top of the
            // pager inside this RelativeLayout.
            this.AddView(mViewPage);
        }
        /// <summary>
        /// 滑动或者执行定时任务/手指接触都会触发该方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mViewPage_PageSelected(object sender, ViewPager.PageSelectedEventArgs e)
        {
            // Keeps the shared counter in step with manual swipes; for example, Count 5 and
            // Position 3 give currentItem 3, so the next timed step goes to 4.
            currentItem = e.Position % adapter.Count;
            if (isContainsIndicator)
            {
                //去掉前一个指示器的选中状态
                indicatorLayout.GetChildAt(oldPosition).Enabled = false;
                //设置滑动或点击选中哪个
                indicatorLayout.GetChildAt(e.Position).Enabled = true;
                // Remembered so the next selection can disable exactly this dot.
                oldPosition = e.Position;
            }

        }

        /// <summary>
        /// 添加指示器
        /// </summary>
        /// <param name="bgId">指示器的背景资源</param>
        public void initIndicator(int bgId
            , GravityFlags flags = Android.Views.GravityFlags.Center
            , LayoutRules layoutRules = LayoutRules.AlignParentBottom)
        {
            // Read through adapter.Count below, so initViewPager must already have stored the
            // adapter.
            isContainsIndicator = true;
            var lp = new LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            lp.AddRule(layoutRules);
            indicatorLayout = new LinearLayout(this.Context);
            indicatorLayout.LayoutParameters = lp;
            indicatorLayout.SetGravity(flags);
            indicatorLayout.Orientation = Orientation.Horizontal;
            indicatorLayout.SetPadding(0, 0, 5, 5);

            //获得一个新的indicatorView
            ImageView v;
            //设定indicator间的间距
            var imageLayoutParams = new LinearLayout.LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
            // One dot per page; dot i stands for page i, matching the indexes PageSelected
            // enables.
            for (int i = 0; i < adapter.Count; i++)
            {
                // With a single page no dots are created, and an empty row is still added.
                if (adapter.Count > 1)
                {
                    v = new ImageView(this.Context);
                    // The same LayoutParams object is shared by every dot, each getting a 10 px
                    // right margin.
                    imageLayoutParams.RightMargin =10;
                    v.SetBackgroundResource(bgId);
                    v.Enabled = false;
                    // Dots differ only by Enabled; the first starts enabled, matching oldPosition
                    // 0.
                    if (i == 0)
                    {
                        v.Enabled = true;
                    }
                    else
                    {
                        v.Enabled = false;
                    }
                    v.LayoutParameters = imageLayoutParams;
                    //将新生产的视图加入到ViewGroup中
                    indicatorLayout.AddView(v);
                }
            }
            // Attached to the bottom of this layout by default through the AlignParentBottom rule
            // applied above.
            this.AddView(indicatorLayout);
        }
        
        /// <summary>
        /// 执行动画
        /// </summary>
        /// <param name="msg"></param>
        private void handleMsg(Android.OS.Message msg)
        {
            // Runs on the handler's thread; ScrollTask has already advanced currentItem, and the
            // modulo repeats the range guard before the animated scroll.
            mViewPage.SetCurrentItem(currentItem % adapter.Count, true);
        }

        /// <summary>
        /// 开始滑动
        /// </summary>
        public void startUpdate()
        {
            // A fresh executor each call, and stopUpdate shuts down only the one held in
            // updateService.
            updateService = Executors.NewSingleThreadScheduledExecutor();
            // With the default 3 the task first runs at 3 s, then every 3 s after that.
            updateService.ScheduleAtFixedRate(new ScrollTask(this), schecudleTime, schecudleTime, TimeUnit.Seconds);
        }
        /// <summary>
        /// 停止滑动
        /// </summary>
        public void stopUpdate()
        {
            // Shutdown stops new runs from being started; the field is then cleared.
            updateService.Shutdown();
            updateService = null;
        }

        /// <summary>
        /// 滑动任务
        /// </summary>
        private class ScrollTask : Java.Lang.Object, IRunnable
        {
            CarouselRelativeLayout parent;
            public ScrollTask(CarouselRelativeLayout parent)
            {
                this.parent = parent;
            }
            /// <summary>
            /// The catch swallows every exception, because a task given to ScheduleAtFixedRate has
            /// all later runs cancelled once one run throws.
            /// </summary>
            public void Run()
            {
                //判断pageView是否处于空闲状态，则进行下一页的滑动操作
                try
                {
                    // Skips this tick while a finger is on the pager, so auto-scroll never fights
                    // a drag.
                    if (parent.mViewPage.IsNormalState)
                    {
                        lock (parent.mViewPage)
                        {
                            // Wraps at the end; for example, Count 4 and currentItem 3 give 0. The
                            // message sent next makes handleMsg scroll to that page.
                            parent.currentItem = (parent.currentItem + 1) % parent.adapter.Count; ;
                            //获得一个Message对象
                            parent.viewPagerHandler.ObtainMessage().SendToTarget();
                        }
                    }
                }
                catch (System.Exception) 
                {
                }


            }

        }


        /// <summary>
        /// ViewPager that records whether a touch gesture is in progress, for ScrollTask to check.
        /// </summary>
        private class MyViewPager : ViewPager
        {
            private bool _isNormalState = true;
            public bool IsNormalState
            {
                get { return _isNormalState; }
                private set { _isNormalState = value; }
            }
            public MyViewPager(Context context)
                : base(context)
            {
            }
            public MyViewPager(Context context, IAttributeSet attrs)
                : base(context, attrs)
            {
            }
            public override bool OnTouchEvent(MotionEvent e)
            {
                switch (e.Action)
                {
                    case MotionEventActions.Down: 
                    // Down and Move mark a gesture in progress, Up and Cancel end it; other
                    // actions leave the flag unchanged.
                    case MotionEventActions.Move: IsNormalState = false; break;
                    case MotionEventActions.Up: 
                    case MotionEventActions.Cancel: IsNormalState = true; break;
                }
                // The flag is only observed, so paging by touch still works as in ViewPager.
                return base.OnTouchEvent(e);

            }
        }
    }
}
