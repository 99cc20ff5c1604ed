/*
 * Implements a pull-to-refresh scroll view. A header inflated from ela_scroview_head sits at the
 * top of an inner vertical LinearLayout and is hidden by a negative top padding equal to its
 * measured height. When the content is at the top, OnTouchEvent records a start Y and, as the
 * finger moves, passes through DONE, PULL_To_REFRESH and RELEASE_To_REFRESH while revealing the
 * header by a third of the drag. Lifting the finger in RELEASE_To_REFRESH switches to REFRESHING
 * and calls the listener. changeHeaderViewByState redraws the header for each state, and the owner
 * must call onRefreshComplete to return to DONE. Touch handling starts only after
 * setonRefreshListener, and content must be added with addChild so that it sits below the header.
 */
using System;
using System.Runtime.CompilerServices;
using System.Reflection.Emit;
using Android.Content;
using Android.Runtime;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Android.Graphics;


using Color = Android.Graphics.Color;
using View = Android.Views.View;

namespace SELVADEX.APP
{
    public class ElasticScrollView : ScrollView
    {
        /// <summary>
        /// These are the header state values; the touch handler ignores drags while the state is
        /// REFRESHING or LOADING.
        /// </summary>
        const int RELEASE_To_REFRESH = 0;
        const int PULL_To_REFRESH = 1;
        const int REFRESHING = 2;
        const int DONE = 3;
        const int LOADING = 4;

        // 实际的padding的距离与界面上偏移距离的比例
        const int RATIO = 3;

        int headContentWidth;
        /// <summary>
        /// The header's measured height serves both as the hidden top padding and as the drag
        /// threshold, in screen pixels divided by RATIO.
        /// </summary>
        int headContentHeight;

        LinearLayout innerLayout;
        LinearLayout headView;
        ImageView arrowImageView;
        ProgressBar progressBar;
        TextView tipsTextview;
        TextView lastUpdatedTextView;
        OnRefreshListener refreshListener;
        bool isRefreshable;
        /// <summary>
        /// Holds the current header state; it starts at DONE and changes only through touch
        /// handling and onRefreshComplete.
        /// </summary>
        int state;
        /// <summary>
        /// Set when a drag reaches RELEASE_To_REFRESH, so that falling back to PULL_To_REFRESH
        /// plays the reverse arrow animation once.
        /// </summary>
        bool isBack;
        RotateAnimation animation;
        RotateAnimation reverseAnimation;

        //用于保证startY的值在一个完整的touch事件中只被记录一次
        bool canReturn;
        //touch中没有拉动用于解决没发生拉动事件但也能调整头布局大小
        bool isRecored;
        /// <summary>
        /// Finger Y at the moment this gesture first found the content scrolled to the top; all
        /// pull distances are measured from it.
        /// </summary>
        int startY;

        /// <summary>
        /// 滚动视图 . 组合控件 包含一个顶部头部导入控件. 头部只可以是静态值 , 或者动态 .
        /// </summary>
        /// <param name="context"></param>
        public ElasticScrollView(Context context) : base(context)
        {
            init(context);
        }
        public ElasticScrollView(Android.Content.Context context, IAttributeSet attrs) : base(context, attrs)
        {
            init(context);
        }

        void init(Context context)
        {
            LayoutInflater inflater = LayoutInflater.From(context);
            innerLayout = new LinearLayout(context);
            // -1 and -2 are MatchParent and WrapContent: the inner layout spans the width and
            // grows with its content.
            innerLayout.LayoutParameters = new LinearLayout.LayoutParams(-1,-2);
            innerLayout.Orientation = Android.Widget.Orientation .Vertical;
            headView = (LinearLayout)inflater.Inflate(Resource.Layout.ela_scroview_head, null);
            arrowImageView = (ImageView)headView.FindViewById(Resource.Id.head_arrowImageView);
            progressBar = (ProgressBar)headView.FindViewById(Resource.Id.head_progressBar);
            tipsTextview = (TextView)headView.FindViewById(Resource.Id.head_tipsTextView);
            lastUpdatedTextView = (TextView)headView.FindViewById(Resource.Id.head_lastUpdatedTextView);

            // The header is measured before any layout pass so that its height is known and can be
            // used to hide it.
            measureView(headView);
            headContentHeight = headView.MeasuredHeight;
            headContentWidth = headView.MeasuredWidth;

            // A negative top padding equal to the height moves the header out of sight; revealing
            // it means raising this padding toward zero.
            headView.SetPadding(0, -1 * headContentHeight, 0, 0);
            headView.Invalidate();

            innerLayout.AddView(headView);
            // A ScrollView may host only one direct child, so the header and all content live
            // inside innerLayout.
            AddView(innerLayout);

            // Rotates the arrow 180 degrees about its center over 400 ms and keeps the end pose
            // because of FillAfter; reverseAnimation turns it back the same way.
            animation = new RotateAnimation(0, -180, Dimension.RelativeToSelf, 0.5f, Dimension.RelativeToSelf, 0.5f);
            animation.Interpolator = new LinearInterpolator();
            animation.Duration = 400;
            animation.FillAfter = true;

            reverseAnimation = new RotateAnimation(-180, 0, Dimension.RelativeToSelf, 0.5f, Dimension.RelativeToSelf, 0.5f);
            reverseAnimation.Interpolator = new LinearInterpolator();
            reverseAnimation.Duration = 400;
            reverseAnimation.FillAfter = true;

            state = DONE;
            // Refreshing stays disabled until a listener is set.
            isRefreshable = false;

            canReturn = false;
        }

        public override bool OnTouchEvent(MotionEvent e)
        {

            // Without a listener, every touch goes straight to the ScrollView.
            if (isRefreshable)
            {
                switch (e.Action)
                {
                    case MotionEventActions.Down:
                        // A start point is recorded only when the content is at the top and none
                        // has been recorded yet in this gesture.
                        if (ScrollY == 0 && !isRecored)
                        {
                            isRecored = true;
                            startY = (int)e.GetY();
                        }
                        break;
                    case MotionEventActions.Up:
                        // Lifting short of the threshold hides the header again, and lifting past
                        // it starts a refresh. The two checks run in order, and a PULL_To_REFRESH
                        // turned into DONE fails the second one, so at most one applies.
                        if (state != REFRESHING && state != LOADING)
                        {
                            if (state == PULL_To_REFRESH)
                            {
                                state = DONE;
                                changeHeaderViewByState();
                            }
                            if (state == RELEASE_To_REFRESH)
                            {
                                state = REFRESHING;
                                changeHeaderViewByState();
                                // 刷新操作 . 
                                onRefresh();
                            }
                        }
                        // Cleared so that the next gesture records a fresh start point.
                        isRecored = false;
                        isBack = false;
                        break;
                    case MotionEventActions.Move:
                        int moveY = (int)e.GetY();
                        // A drag that began below the top records its start once the content
                        // reaches the top, so the pull is measured from that point.
                        if (!isRecored && ScrollY == 0)
                        {
                            isRecored = true;
                            startY = moveY;
                        }
                        // While a refresh runs, the header stays put and moves go to the
                        // ScrollView.
                        if (state != REFRESHING && isRecored && state != LOADING)
                        {
                            if (state == RELEASE_To_REFRESH)
                            {
                                canReturn = true;
                                // With a 60 px header, moving back to a 150 px drag gives 150 / 3
                                // = 50 < 60, which drops to PULL_To_REFRESH; moving to or above
                                // the start point goes to DONE.
                                if (((moveY - startY) / RATIO < headContentHeight) && (moveY - startY) > 0)
                                {
                                    state = PULL_To_REFRESH;
                                    changeHeaderViewByState();
                                }
                                else if ((moveY - startY) <= 0)
                                {
                                    state = DONE;
                                    changeHeaderViewByState();
                                }
                            }
                            // The checks run one after another, so a state set by an earlier block
                            // is tested again by a later one in the same move event.
                            if (state == PULL_To_REFRESH)
                            {
                                canReturn = true;
                                // With a 60 px header, a 180 px drag (180 / 3 = 60) reaches
                                // RELEASE_To_REFRESH, while 179 px gives 59 because of integer
                                // division and stays in the pulling state.
                                if ((moveY - startY) / RATIO >= headContentHeight)
                                {
                                    state = RELEASE_To_REFRESH;
                                    isBack = true;
                                    changeHeaderViewByState();
                                }
                                else if ((moveY - startY) <= 0)
                                {
                                    state = DONE;
                                    changeHeaderViewByState();
                                }
                            }
                            // Any downward drag from DONE enters PULL_To_REFRESH, and the padding
                            // step below applies in the same event.
                            if (state == DONE)
                            {
                                if ((moveY - startY) > 0)
                                {
                                    state = PULL_To_REFRESH;
                                    changeHeaderViewByState();
                                }
                            }
                            if (state == PULL_To_REFRESH)
                            {
                                // The header moves by a third of the drag: a 60 px header with a
                                // 90 px drag gets padding -60 + 30 = -30, so half of it shows.
                                headView.SetPadding(0, -1 * headContentHeight + (moveY - startY) / RATIO, 0, 0);                                
                            }
                            if (state == RELEASE_To_REFRESH)
                            {
                                // Past the threshold the padding turns positive: a 240 px drag
                                // gives 80 - 60 = 20, leaving space above the full header.
                                headView.SetPadding(0, (moveY - startY) / RATIO - headContentHeight, 0, 0);
                            }

                            // While pulling, the event is consumed here so that the ScrollView
                            // does not also scroll the content; the flag is cleared each time.
                            if (canReturn)
                            {
                                canReturn = false;
                                return true;
                            }
                        }
                        break;
                }
            }
            return base.OnTouchEvent(e);
        }
        /// <summary>
        /// Sets header visibility, arrow animation and tip text for the current state. REFRESHING
        /// and DONE also set the padding, while the two drag states leave the padding to the touch
        /// handler.
        /// </summary>
        void changeHeaderViewByState()
        {
            switch (state)
            {
                case RELEASE_To_REFRESH: // 可以释放以便刷新 .
                    arrowImageView.Visibility = (ViewStates.Visible);
                    progressBar.Visibility = (ViewStates.Gone);
                    tipsTextview.Visibility = (ViewStates.Visible);
                    lastUpdatedTextView.Visibility = (ViewStates.Visible);
                    arrowImageView.ClearAnimation();
                    arrowImageView.StartAnimation(animation);
                    tipsTextview.Text =  "松开刷新" ;
                    break;
                case PULL_To_REFRESH: // 头部视图，但还不可以释放以便刷新
                    progressBar.Visibility = (ViewStates.Gone);
                    tipsTextview.Visibility = (ViewStates.Visible);
                    lastUpdatedTextView.Visibility = (ViewStates.Visible);
                    arrowImageView.ClearAnimation();
                    arrowImageView.Visibility = (ViewStates.Visible);
                    // isBack is set only when coming back from RELEASE_To_REFRESH; the arrow then
                    // turns back with reverseAnimation, and otherwise it is shown without
                    // animation.
                    if (isBack)
                    {
                        isBack = false;
                        arrowImageView.ClearAnimation();
                        arrowImageView.StartAnimation(reverseAnimation);
                        tipsTextview.Text = "下拉刷新";
                    }
                    else
                    {
                        tipsTextview.Text = "下拉刷新";
                    }
                    break;

                case REFRESHING: //刷新界面 . 
                    // Zero padding shows exactly the whole header during the refresh.
                    headView.SetPadding(0, 0, 0, 0);
                    progressBar.Visibility = (ViewStates.Visible);
                    arrowImageView.ClearAnimation();
                    arrowImageView.Visibility = (ViewStates.Gone);
                    tipsTextview.Text = "正在刷新...";

                    lastUpdatedTextView.Visibility = (ViewStates.Visible);
                    break;
                case DONE:
                    // Hides the header again and restores the arrow image for the next pull.
                    headView.SetPadding(0, -1 * headContentHeight, 0, 0);

                    progressBar.Visibility = (ViewStates.Gone);
                    arrowImageView.ClearAnimation();
                    arrowImageView.SetImageResource(Resource.Drawable.arrow);
                    tipsTextview.Text =  "下拉刷新" ;
                    lastUpdatedTextView.Visibility = (ViewStates.Visible);


                    break;
            }
        }


        /// <summary>
        /// Measures a view that has no parent yet. Missing layout params default to MatchParent
        /// width and WrapContent height. The width spec comes from GetChildMeasureSpec with a zero
        /// spec and no padding. A positive layout height is measured exactly, and any other height
        /// is left unspecified so the view takes its natural height.
        /// </summary>
        void measureView(View child)
        {
            ViewGroup.LayoutParams p = child.LayoutParameters;
            if (p == null)
            {
                p = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent,  ViewGroup.LayoutParams.WrapContent);
            }
            int childWidthSpec = Android.Views.ViewGroup.GetChildMeasureSpec(0, 0, p.Width);
            int lpHeight = p.Height;
            int childHeightSpec;
            if (lpHeight > 0)
            {
                childHeightSpec = MeasureSpec.MakeMeasureSpec(lpHeight, MeasureSpecMode.Exactly);
            }
            else
            {
                childHeightSpec = MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
            }
            child.Measure(childWidthSpec, childHeightSpec);
        }

        /// <summary>
        /// Setting a listener is what enables pull-to-refresh; setting null still enables it.
        /// </summary>
        public void setonRefreshListener(OnRefreshListener refreshListener)
        {

            this.refreshListener = refreshListener;

            isRefreshable = true;
        }

        /// <summary>
        /// Must be called once the refresh work ends; until then the state stays REFRESHING and
        /// further pulls are ignored. It also stamps the update time as day and time, collapses the
        /// header and scrolls back to the top.
        /// </summary>
        public void onRefreshComplete()
        {
            state = DONE; ;
            lastUpdatedTextView.Text =  "最近更新:" + System.DateTime.Now.ToString("dd HH:mm:ss"); ;
            changeHeaderViewByState();
            Invalidate();
            ScrollTo(0, 0);

        }

        /// <summary>
        /// With no listener the state still becomes REFRESHING, and only onRefreshComplete leaves
        /// it.
        /// </summary>
        void onRefresh()
        {
            if (refreshListener != null)
            {
                refreshListener.onRefresh();
            }
        }

        public interface OnRefreshListener
        {
            void onRefresh();
        }

        /// <summary>
        /// Content goes into innerLayout after the header; the indexed overload counts the header
        /// as index 0, so position 0 would place a child above it.
        /// </summary>
        public void addChild(View child)
        {
            innerLayout.AddView(child);
        }

        public void addChild(View child, int position)
        {
            innerLayout.AddView(child, position);
        }
    }
}
