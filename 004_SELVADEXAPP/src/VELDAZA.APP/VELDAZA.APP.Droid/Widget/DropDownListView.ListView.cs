using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace SELVADEX.APP
{
    /**
     * ListView
     *
     * 下拉刷新、上拉加载更多的列表:顶部为 DropDownListViewHeader 和网络提示,底部为 DropDownListViewFooter
     */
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

        private const float OffsetRadio = 1.8f;
        private const int RefreshHeight = 60;
        private const int PullLoadMoreDelta = 50;

        private IDropDownListViewListener _listener;
        private DropDownListViewHeader _header;
        private View _netHeader;
        private DropDownListViewFooter _footer;
        private bool _footerAdded;
        private float _lastY = -1;
        private bool _dropRefreshEnable = true;
        private bool _pullLoadEnable;
        private bool _refreshing;
        private bool _loading;

        public DropDownListView(Context context) : base(context)
        {
            Init(context);
        }

        public DropDownListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        private void Init(Context context)
        {
            _header = new DropDownListViewHeader(context);
            AddHeaderView(_header);
            _netHeader = LayoutInflater.From(context).Inflate(Resource.Layout.drop_down_list_net_header, null);
            _netHeader.Visibility = ViewStates.Gone;
            AddHeaderView(_netHeader);
            _footer = new DropDownListViewFooter(context);
        }

        public void SetDropDownListViewListener(IDropDownListViewListener listener)
        {
            _listener = listener;
        }

        /// <summary>
        /// 可否下拉刷新
        /// </summary>
        public bool DropRefreshEnable
        {
            get { return _dropRefreshEnable; }
            set
            {
                _dropRefreshEnable = value;
                _header.Visibility = value ? ViewStates.Visible : ViewStates.Invisible;
            }
        }

        /// <summary>
        /// 可否上拉加载更多;不可时底部显示没有更多
        /// </summary>
        public bool PullLoadEnable
        {
            get { return _pullLoadEnable; }
            set
            {
                _pullLoadEnable = value;
                if (!_footerAdded)
                {
                    AddFooterView(_footer);
                    _footerAdded = true;
                }
                _loading = false;
                _footer.SetState(DropDownListViewFooter.StateNormal, !value);
            }
        }

        /// <summary>
        /// 网络不可用提示的显示
        /// </summary>
        public ViewStates NetHearderViewState
        {
            get { return _netHeader.Visibility; }
            set { _netHeader.Visibility = value; }
        }

        public void OnRefreshComplete()
        {
            _refreshing = false;
            _header.SetState(DropDownListViewHeader.StateNormal);
            _header.SetVisiableHeight(0);
        }

        public void OnLoadComplete()
        {
            _loading = false;
            _footer.SetState(DropDownListViewFooter.StateNormal, !_pullLoadEnable);
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            if (_lastY == -1)
                _lastY = e.GetY();
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    _lastY = e.GetY();
                    break;
                case MotionEventActions.Move:
                    float deltaY = e.GetY() - _lastY;
                    _lastY = e.GetY();
                    if (_dropRefreshEnable && !_refreshing && FirstVisiblePosition == 0 && (_header.GetVisiableHeight() > 0 || deltaY > 0))
                    {
                        int height = _header.GetVisiableHeight() + (int)(deltaY / OffsetRadio);
                        _header.SetVisiableHeight(height);
                        _header.SetState(height > RefreshHeight ? DropDownListViewHeader.StateReady : DropDownListViewHeader.StateNormal);
                    }
                    else if (_pullLoadEnable && !_loading && LastVisiblePosition == Count - 1 && (_footer.GetBottomMargin() > 0 || deltaY < 0))
                    {
                        int margin = _footer.GetBottomMargin() - (int)(deltaY / OffsetRadio);
                        _footer.SetBottomMargin(margin);
                        _footer.SetState(margin > PullLoadMoreDelta ? DropDownListViewFooter.StateReady : DropDownListViewFooter.StateNormal);
                    }
                    break;
                default:
                    _lastY = -1;
                    if (_dropRefreshEnable && !_refreshing && _header.GetVisiableHeight() > RefreshHeight)
                    {
                        _refreshing = true;
                        _header.SetState(DropDownListViewHeader.StateRefreshing);
                        _header.SetVisiableHeight(RefreshHeight);
                        if (_listener != null)
                            _listener.OnRefresh();
                    }
                    else if (!_refreshing)
                    {
                        _header.SetVisiableHeight(0);
                    }
                    if (_pullLoadEnable && !_loading && _footer.GetBottomMargin() > PullLoadMoreDelta)
                    {
                        _loading = true;
                        _footer.SetState(DropDownListViewFooter.StateLoading);
                        if (_listener != null)
                            _listener.OnLoadMore();
                    }
                    _footer.SetBottomMargin(0);
                    break;
            }
            return base.OnTouchEvent(e);
        }
    }
}
