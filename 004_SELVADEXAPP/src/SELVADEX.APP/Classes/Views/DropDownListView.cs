using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace SELVADEX.APP
{
    /// <summary>
    /// 下拉刷新、上拉加载更多的ListView，顶部为DropDownListViewHeader，底部为DropDownListViewFooter
    /// </summary>
    public class DropDownListView : ListView
    {
        public interface IDropDownListViewListener
        {
            void OnRefresh();
            void OnLoadMore();
        }

        public interface IDropDownListSizeChanged
        {
            void OnListSizeChanged();
        }

        public interface IDropDownListInterceptTouchListener
        {
            void OnListInterceptTouch();
        }

        private DropDownListViewHeader _header;
        private DropDownListViewFooter _footer;
        private View _netHeader;
        private IDropDownListViewListener _listener;
        private IDropDownListSizeChanged _sizeChangedListener;
        private IDropDownListInterceptTouchListener _interceptTouchListener;
        private float _downY;
        private bool _pullLoadEnable;
        private bool _isFooterAdded;
        private bool _isLoading;

        public DropDownListView(Context context) : base(context)
        {
            Init(context);
        }

        public DropDownListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        protected DropDownListView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        private void Init(Context context)
        {
            DropRefreshEnable = true;
            _header = new DropDownListViewHeader(context);
            AddHeaderView(_header);
            _netHeader = LayoutInflater.From(context).Inflate(Resource.Layout.drop_down_list_net_header, null);
            _netHeader.Visibility = ViewStates.Gone;
            AddHeaderView(_netHeader);
            _footer = new DropDownListViewFooter(context);
            _footer.Click += (sender, e) => StartLoadMore();
        }

        /// <summary>
        /// 是否可下拉刷新
        /// </summary>
        public bool DropRefreshEnable { get; set; }

        /// <summary>
        /// 是否可上拉加载更多
        /// </summary>
        public bool PullLoadEnable
        {
            get { return _pullLoadEnable; }
            set
            {
                _pullLoadEnable = value;
                if (value)
                {
                    if (!_isFooterAdded)
                    {
                        AddFooterView(_footer);
                        _isFooterAdded = true;
                    }
                    _isLoading = false;
                    _footer.Show();
                    _footer.SetState(DropDownListViewFooter.StateNormal);
                }
                else
                {
                    _footer.Hide();
                }
            }
        }

        /// <summary>
        /// 网络异常提示头的显示状态
        /// </summary>
        public ViewStates NetHearderViewState
        {
            get { return _netHeader.Visibility; }
            set { _netHeader.Visibility = value; }
        }

        public void SetDropDownListViewListener(IDropDownListViewListener listener)
        {
            _listener = listener;
        }

        public void SetDropDownListSizeChanged(IDropDownListSizeChanged listener)
        {
            _sizeChangedListener = listener;
        }

        public void SetDropDownListInterceptTouchListener(IDropDownListInterceptTouchListener listener)
        {
            _interceptTouchListener = listener;
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);
            if (_sizeChangedListener != null) _sizeChangedListener.OnListSizeChanged();
        }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            if (_interceptTouchListener != null) _interceptTouchListener.OnListInterceptTouch();
            return base.OnInterceptTouchEvent(ev);
        }

        /// <summary>
        /// 下拉：在顶部拉下超过头部的高度时松开即刷新，不在顶部时先回到顶部
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            bool pulled = e.GetY() - _downY > BasedComs.Droid.Commons.Utils.Dip2Px(Context, 60);
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    _downY = e.GetY();
                    break;
                case MotionEventActions.Move:
                    if (DropRefreshEnable && FirstVisiblePosition == 0)
                        _header.SetState(pulled ? DropDownListViewHeader.StateReady : DropDownListViewHeader.StateNormal);
                    break;
                case MotionEventActions.Up:
                    if (FirstVisiblePosition > 0)
                        SetSelection(0);
                    else if (DropRefreshEnable && pulled)
                    {
                        _header.SetState(DropDownListViewHeader.StateRefreshing);
                        if (_listener != null) _listener.OnRefresh();
                    }
                    break;
            }
            return base.OnTouchEvent(e);
        }

        private void StartLoadMore()
        {
            if (!_pullLoadEnable || _isLoading) return;
            _isLoading = true;
            _footer.SetState(DropDownListViewFooter.StateLoading);
            if (_listener != null) _listener.OnLoadMore();
        }

        public void OnRefreshComplete()
        {
            _header.SetState(DropDownListViewHeader.StateNormal);
        }

        public void OnLoadComplete()
        {
            _isLoading = false;
            _footer.SetState(DropDownListViewFooter.StateNormal);
        }
    }
}
