/*
 * Shows a list of session directory entries, either the home list or the MP sub-list chosen by an
 * int intent extra, and keeps it current. OnCreate fills a SessionAdapter from local data, falls
 * back to an async fetch when that is empty, adds ad views, registers a connectivity receiver and
 * subscribes to the SessionDirectoryUpdated event of PBBL. Updates that arrive while the activity
 * is stopped are remembered in UpdateFlag and replayed in OnResume; visible updates go through
 * RefreshData, which merges bursts into one local reload 1500 ms later. A long press opens a
 * bottom menu to pin, unpin or delete a row, and a more button opens a half-width popup of
 * actions. Most failures are shown as toasts instead of being thrown.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;

using SELVADEX.BL;
using BasedComs.Droid.ToolTips;
using BasedComs.Droid.Views;
using BasedComs.Droid;
using Android.Content.PM;
using JG.AppCore;
using ZXing;
using Android.Runtime;
using Java.Interop;
using Com.Tencent.Stat;
using Android.Views;

namespace SELVADEX.APP
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class SessionActivity : BaseActivity, DropDownListView.IDropDownListViewListener
    {
        #region Session_Type

        /// <summary>
        /// Intent extra key that OnCreate reads as an int and casts to SDTypeSub, so a missing
        /// extra gives value 0; tapping an SD-type row starts this same activity with the MP value.
        /// </summary>
        public const string SessonLoadType = "session_type";

        #endregion

        #region Filed

        private DropDownListView uxListView;
        private SessionAdapter lstAdapter;

        private RelativeLayout header;
        private FrameLayout ucContainer;

        /// <summary>
        /// Set true in OnResume and false in OnStop; update events use it to choose between
        /// refreshing now and deferring through UpdateFlag.
        /// </summary>
        private bool IsVisible;
        /// <summary>
        /// Set by an update event that arrives while not visible; OnResume consumes it with one
        /// RefreshData call and clears it.
        /// </summary>
        private bool UpdateFlag;

        private SDTypeSub sdSubType;
        /// <summary>
        /// Created lazily in RefreshData and used only to post the delayed local reload.
        /// </summary>
        private Handler mhandler;

        private CarouselRelativeLayout crlAds;

        private Handler netHandler;
        private NetStateChangeBroadcast netReceiver;

        private BottomDialogUtil bottomPopUtil;
        private ConnerTextAdapter connerAdapter;

        /// <summary>
        /// Row captured on long press and read later by List_ItemClick, which runs only after the
        /// user picks a menu entry.
        /// </summary>
        private SessionDirectory longClickSd;

        /// <summary>
        /// True from the moment RefreshData schedules a reload until RefeshListLocal finishes, so
        /// events in between add no extra reloads.
        /// </summary>
        private bool isWaitingRefresh;

        private PopWindowUtil morePopUtil;
        private DefaultMenuListAdapter morePopAdapter;

        #endregion

        #region Method

        protected override void OnCreate(global::Android.OS.Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.Session_Activity);

                // Must be read before FindViews and InitListData, since both branch on it.
                sdSubType = (SDTypeSub)Intent.GetIntExtra(SessonLoadType, 0);

                FindViews();
                InitData();
                RegistNetReceiver();

                // Subscribed last and removed in OnDestroy, so the singleton stops calling into
                // this activity once it is destroyed.
                PBBL.GetInstance().SessionDirectoryUpdated += UxActivity_SessionDirectoryUpdated;
            }
            catch (Exception ex)
            {
                // The catch covers the whole setup, so a failure part way through leaves a partly
                // built screen with a toast instead of a crash.
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        private void FindViews()
        {
            ucContainer = FindViewById<FrameLayout>(Resource.Id.session_container);

            uxListView = FindViewById<DropDownListView>(Resource.Id.session_directorys);
            uxListView.SetDropDownListViewListener(this);
            uxListView.ItemClick += infoListView_ItemClick;
            uxListView.ItemLongClick += uxListView_ItemLongClick;

            // The MP instance inflates the titled stub with a back button; every other type
            // inflates the header showing the current user name.
            if (sdSubType == SDTypeSub.MP)
            {
                var viewStub_MP = (ViewStub)this.FindViewById(Resource.Id.session_MPTitle);
                viewStub_MP.Visibility = ViewStates.Visible;
                var lblTitleMP = FindViewById<TextView>(Resource.Id.Top_Title_MP);
                lblTitleMP.Text = "订阅号";

                var homeButton = FindViewById<HomeButton>(Resource.Id.HomeButton);
                // Finish here also plays the slide-down animation set in the Finish override.
                homeButton.Click += (sender, e) => { this.Finish(); };
            }
            else
            {
                var viewStub_H = (ViewStub)this.FindViewById(Resource.Id.session_Header);
                viewStub_H.Visibility = ViewStates.Visible;
                var lblTitleH = FindViewById<TextView>(Resource.Id.Header_Txt_UserName);
                lblTitleH.Text = AppData.Main.CurrUser.UserName;
            }

            // Used as the anchor view for the more popup.
            header = FindViewById<RelativeLayout>(Resource.Id.session_header);
        }

        private void InitData()
        {
            // The adapter is set before the carousel is added as a header; header rows shift item
            // positions, which both click handlers correct by subtracting HeaderViewsCount.
            InitListData();

            //广告
            InitHeadPageAds();

            InitHeadTopAdsView();
        }
        protected override long GetPageId()
        {
            return 1000001;
        }
        private void InitHeadPageAds()
        {
            var lst = ADBL.GetInstance().GetADLocal(AdType.Page);
            if (lst != null && lst.Count > 0)
            {
                crlAds = new CarouselRelativeLayout(this);
                // Height is 140 dp converted to pixels; AbsListView.LayoutParams is needed because
                // the view becomes a list header.
                var ll = new AbsListView.LayoutParams(ViewGroup.LayoutParams.MatchParent, BasedComs.Droid.Commons.Utils.Dip2Px(this, 140));
                crlAds.LayoutParameters = ll;

                var adapter = new UXCarouselAdapter(this, lst, Resource.Drawable.UX_Load_16_9, Resource.Drawable.UX_Load_16_9);
                crlAds.initViewPager(adapter);
                crlAds.initIndicator(Resource.Drawable.Dot_2x, GravityFlags.Right, LayoutRules.AlignParentBottom);

                uxListView.AddHeaderView(crlAds);
            }
        }
        private void InitHeadTopAdsView()
        {
            //推荐
            var lst = ADBL.GetInstance().GetADLocal(AdType.Recommend);
            if (lst != null && lst.Count > 0)
            {
                var handler = new Handler();
                // Only the first recommend ad is shown, 1500 ms after setup, and a touch dismisses
                // it.
                handler.PostDelayed(() =>
                {
                    AdsHeadOverlay
                        .Build(this, Resource.Id.overlay)
                        .SetData(lst.First())
                        .SetCancelableOnTouch(true)
                        .ShowWithAnim();
                }
                ,
                1500);
            }

            //弹出框
            var lst1 = ADBL.GetInstance().GetADLocal(AdType.Pop);
            if (lst1 != null && lst1.Count > 0)
            {
                var handler = new Handler();
                // Only the first pop ad is opened after 1500 ms, then reported through HasShow.
                handler.PostDelayed(() =>
                {
                    AdsHeadOverlay.OpenAds(this, lst1[0].ADContent);

                    ADBL.GetInstance().HasShow(lst1[0]);
                }
                ,
                1500);
            }
        }

        private void InitListData()
        {
            List<SessionDirectory> lst = null;
            // Same source selection as RefeshListLocal, so both loads show the same list for this
            // instance.
            if (sdSubType == SDTypeSub.MP) lst = PBBL.GetInstance().GetSessionDirectoryListMPLocal();
            else lst = PBBL.GetInstance().GetSessionDirectoryListHomeLocal();

            // The adapter is created even when the list is null, so later refreshes only need to
            // swap SessionList.
            lstAdapter = new SessionAdapter(this, lst);
            uxListView.Adapter = lstAdapter;

            // Only an empty local list triggers a server fetch; a non-empty one stays until an
            // update event reloads it.
            if (lst == null || lst.Any() == false)
            {//是否需要拉取服务端最新数据
                RefeshListAsync();
                return;
            }
        }

        /// <summary>
        /// async void with no awaiting caller, so every failure is caught here; a nonzero Ret
        /// becomes an OperationException shown as a toast, and empty data leaves the adapter
        /// untouched.
        /// </summary>
        private async void RefeshListAsync()
        {
            try
            {
                var refreshResult = await PBBL.GetInstance().GetSessionDirectoryListLocalAsync();
                if (refreshResult.Ret != 0)
                {
                    throw new OperationException(refreshResult.Message);
                }
                if (refreshResult.Data == null || refreshResult.Data.Any() == false)
                {
                    return;
                }
                // Replaces the whole list and invalidates the view instead of diffing rows.
                lstAdapter.SessionList = refreshResult.Data;
                lstAdapter.NotifyDataSetInvalidated();

                return;
            }
            catch (Exception ex) { MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info); }
        }

        protected override void OnDestroy()
        {
            try
            {
                base.OnDestroy();

                // Unsubscribes and unregisters only a receiver that was created; any exception
                // during teardown is swallowed.
                PBBL.GetInstance().SessionDirectoryUpdated -= UxActivity_SessionDirectoryUpdated;
                if (netReceiver != null)
                    this.UnregisterReceiver(netReceiver);
            }
            catch (Exception)
            {
            }
        }

        private void RegistNetReceiver()
        {
            // Handler built with a callback, so messages sent by NetStateChangeBroadcast land in
            // NetStateChangeHandle.
            netHandler = new Handler(NetStateChangeHandle);
            netReceiver = new NetStateChangeBroadcast(netHandler);
            IntentFilter filter = new IntentFilter();
            filter.AddAction("android.net.conn.CONNECTIVITY_CHANGE");
            this.RegisterReceiver(netReceiver, filter);
        }

        private void NetStateChangeHandle(Message msg)
        {
            try
            {
                if (uxListView == null) return;

                // A message whose What is 100 hides the network header row; any other value shows
                // it.
                if (msg.What == 100)
                {
                    this.uxListView.NetHearderViewState = ViewStates.Invisible;
                }
                else
                {
                    this.uxListView.NetHearderViewState = ViewStates.Visible;
                }
            }
            catch (Exception ex) { MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info); }
        }

        /// <summary>
        /// Export makes this callable from Java by name, so a layout onClick attribute can reach
        /// it; it dispatches on the clicked view id.
        /// </summary>
        [Export]
        public void OnView_Click(View v)
        {
            try
            {
                if (v.Id == Resource.Id.session_more)
                {
                    MoreBtnClick();
                }
                else if (v.Id == Resource.Id.session_search)
                {
                    SearchBtnClick();
                }
            }
            catch (Exception ex) { MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info); }
        }

        private void UxActivity_SessionDirectoryUpdated(object sender, SessionDirectoryArgs e)
        {
            // The event may be raised off the UI thread, so views and flags are only touched after
            // marshalling to it.
            AppUtil.RunActionOnUIThread(this, () =>
            {
                try
                {
                    if (IsVisible == false)
                    {
                        UpdateFlag = true; return;
                    }
                    RefreshData();
                }
                catch (Exception ex)
                {
                    Util.ReportMsg("UxActivity->UxActivity_SessionDirectoryUpdated" + ex.Message);
                }
            });
        }

        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            // Only the MP instance passes key presses to the base handler; the home instance
            // reports every key as unhandled without calling it.
            if (sdSubType != SDTypeSub.MP) return false;
            return base.OnKeyDown(keyCode, e);
        }

        //长点击事件
        private void uxListView_ItemLongClick(object sender, AdapterView.ItemLongClickEventArgs e)
        {
            try
            {
                var headerCount = uxListView.HeaderViewsCount;
                var itemCount = lstAdapter.Count;
                // Positions count header rows: with one carousel header and 5 items, positions 1
                // to 5 map to indexes 0 to 4, while 0 and 6 are ignored.
                if (e.Position < headerCount || e.Position >= headerCount + itemCount)
                    return;

                var index = e.Position - headerCount;
                longClickSd = lstAdapter.GetItemData(index);

                // A new dialog is built on each long press; removing the handler before adding it
                // keeps a single subscription.
                bottomPopUtil = new BottomDialogUtil(this);
                bottomPopUtil.List.ItemClick -= List_ItemClick;
                bottomPopUtil.List.ItemClick += List_ItemClick;
                connerAdapter = new ConnerTextAdapter(this, GetPopMenuList(longClickSd));
                bottomPopUtil.List.Adapter = connerAdapter;
                bottomPopUtil.ShowDialog();
            }
            catch (Exception ex) { MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info); }
        }
        /// <summary>
        /// The first entry toggles pinning by OrderNo, greater than 0 meaning pinned; delete is
        /// added only when SessionDirectoryCanDelete allows, so the list holds one or two labels.
        /// </summary>
        private List<string> GetPopMenuList(SessionDirectory sd)
        {
            var list = new List<string>(2);
            list.Add(sd.OrderNo > 0 ? "取消置顶" : "置顶会话");

            if (PBBL.GetInstance().SessionDirectoryCanDelete(sd))
            {
                list.Add("删除会话");
            }

            return list;
        }
        /// <summary>
        /// The finally block hides the dialog and clears both references whatever entry was picked
        /// or failed.
        /// </summary>
        private async void List_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // Matches on label text, so these cases must equal the strings built in
                // GetPopMenuList.
                switch (connerAdapter[e.Position])
                {
                    case "置顶会话":
                        PBBL.GetInstance().SetSessionDirectoryTop(longClickSd, true);
                        break;
                    case "取消置顶":
                        PBBL.GetInstance().SetSessionDirectoryTop(longClickSd, false);
                        break;
                    case "删除会话":
                        // The PM session is looked up before the local directory row is deleted,
                        // and the server delete is awaited afterwards; a nonzero Ret is shown as a
                        // toast.
                        var pmSession = PMBL.GetInstance().GetPMSessionLocal(longClickSd.RelateID);
                        PBBL.GetInstance().DeleteSessionDirectoryLocal(longClickSd.CompanyID, longClickSd.SDType, longClickSd.RelateID, true);
                        var deleted = await PMBL.GetInstance().DeletePMSessionAsync(longClickSd.RelateID, pmSession.PMSType);
                        if (deleted.Ret != 0) throw new OperationException(deleted.Msg);
                        break;
                }
            }
            catch (Exception ex) { MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info); }
            finally { bottomPopUtil.HideDialog(); connerAdapter = null; bottomPopUtil = null; }
        }
        private void infoListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                var headerCount = uxListView.HeaderViewsCount;
                var itemCount = lstAdapter.Count;
                if (e.Position < headerCount || e.Position >= headerCount + itemCount)
                    return;

                var sessionDirectory = lstAdapter.GetItemData(e.Position - headerCount);
                // Unread count is cleared for every tapped row before navigation, whatever its
                // type.
                UnReadCountBL.GetInstance().ClearSDUnReadCount(sessionDirectory.CompanyID, sessionDirectory.RelateID);


                switch (sessionDirectory.SDType)
                {
                    case SDType.Info:
                        string strTitle = String.Empty;
                        // With SDTitle "A" and SDSubTitle "B" the title becomes "A(B)"; an empty
                        // subtitle leaves just "A".
                        if (String.IsNullOrEmpty(sessionDirectory.SDSubTitle))
                        {
                            strTitle = sessionDirectory.SDTitle;
                        }
                        else
                        {
                            strTitle = sessionDirectory.SDTitle + String.Format("({0})", sessionDirectory.SDSubTitle);
                        } 
                        InfoUtil.RunInfoActivity(this, sessionDirectory.CompanyID, sessionDirectory.RelateID, sessionDirectory.SDType, strTitle);
                        break;
                    case SDType.PM:
                        IntentUtil.RunPMActivity(this, sessionDirectory.RelateID, sessionDirectory.SDTitle, PMEntryType.EntryBySD);
                        break;
                    // An SD-type row opens a new instance of this activity in MP mode.
                    case SDType.SD:
                        Intent intent = new Intent(this, typeof(SessionActivity));
                        intent.PutExtra(SessonLoadType, (int)SDTypeSub.MP);
                        StartActivity(intent);
                        break;
                }
            }
            catch (Exception ex) { MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info); }
        }
        /// <summary>
        /// Runs from mhandler after the delay; an empty local list leaves the adapter as it was,
        /// and the finally block reopens RefreshData for the next event.
        /// </summary>
        private void RefeshListLocal()
        {
            try
            {
                List<SessionDirectory> lst = null;

                if (sdSubType == SDTypeSub.MP) lst = PBBL.GetInstance().GetSessionDirectoryListMPLocal();
                else lst = PBBL.GetInstance().GetSessionDirectoryListHomeLocal();
                if (lst == null || lst.Any() == false)
                {
                    return;
                }
                lstAdapter.SessionList = lst;
                lstAdapter.NotifyDataSetInvalidated();
            }
            catch (Exception ex) { MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info); }
            finally { isWaitingRefresh = false; }
        }
        /// <summary>
        /// Merges bursts: if three events arrive within 1500 ms, the first schedules a reload and
        /// the other two are dropped, giving one RefeshListLocal call.
        /// </summary>
        private void RefreshData()
        {
            if (!isWaitingRefresh)
            {
                isWaitingRefresh = true;
                if (mhandler == null)
                    mhandler = new Handler();
                mhandler.PostDelayed(RefeshListLocal, 1500);
            }
        }

        private void SearchBtnClick()
        {

        }

        #endregion

        private void MoreBtnClick()
        {
            if (morePopUtil == null)
            {
                morePopUtil = new PopWindowUtil(this);
            }

            // The popup object is reused if present, but halfList_ItemClick nulls it after each
            // use, so usually a new one is built here.
            morePopUtil.InitHalfPop(ucContainer.Width / 2, ucContainer.Width, ucContainer.Height, -2, LayoutRules.AlignParentRight);

            var lst = GetMorePopMenuList();
            // A new adapter is built on every open so the publish entry reflects the current role
            // check.
            morePopAdapter = new DefaultMenuListAdapter(this, lst.SubTypeToParentType<DefaultMenuItem, IDefaultMenuItem>());//更多
            morePopUtil.halfList.Adapter = morePopAdapter;
            morePopUtil.halfList.ItemClick -= halfList_ItemClick;
            // Removing before adding keeps a single subscription when the popup object is reused.
            morePopUtil.halfList.ItemClick += halfList_ItemClick;

            morePopUtil.ShowHalfPopAsDropDown(header, 0, 0);
        }
        private List<DefaultMenuItem> GetMorePopMenuList()
        {
            // Names and icons are built as parallel lists, so each Add pair must stay together for
            // indexes to line up; the result has three or four entries.
            var lstName = new List<string>(4);
            var lstResId = new List<int>(4);

            // Publish is offered only when RoleBL reports the user may send info.
            if (RoleBL.GetInstance().UserCanSendInfo())
            {
                lstName.Add("发布信息");
                lstResId.Add(Resource.Drawable.UX_MsgBoxItem_Publish);
            }
            lstName.Add("发起聊天");
            lstResId.Add(Resource.Drawable.UX_MsgBoxItem_PMSend);

            lstName.Add("添加好友");
            lstResId.Add(Resource.Drawable.UX_MsgBoxItem_Guanxisearch);

            lstName.Add("扫一扫");
            lstResId.Add(Resource.Drawable.UX_MsgBoxItem_Scan);


            return DefaultMenuItem.CreateMenuItems(this, lstResId, lstName);
        }
        /// <summary>
        /// Cases match labels from GetMorePopMenuList; the finally block dismisses and disposes the
        /// popup and nulls both fields so MoreBtnClick starts fresh.
        /// </summary>
        private async void halfList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                var value = morePopAdapter.GetItemString(e.Position);
                if (value != null)
                {
                    switch (value)
                    {
                        case "发起聊天":
                            IntentUtil.RunSelectContact(this, "发起聊天", ContactAdapterType.SendPM);
                            break;
                        case "发布信息":
                            IntentUtil.RunSelectContact(this, "选择对象", ContactAdapterType.SendInfo);
                            break;
                        case "添加好友":
                            IntentUtil.RunToFriendsValidationActivity(this);
                            break;
                        case "扫一扫":
                            var handleResult = new ZXingHandler();
                            // Awaits the scan result, passes it to HandleResult, then ends page
                            // tracking with the id string "3000003".
                            var result = await handleResult.RunToZXing(this);

                            await ZXingHandler.HandleResult(this, result, true);

                            StatService.TrackEndPage(this, 3000003L + "");
                            break;
                    }
                }
            }
            catch (Exception ex) { MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info); }
            finally
            {
                morePopUtil.halfPop.Dismiss(); morePopUtil.halfPop.Dispose();
                morePopAdapter = null; morePopUtil = null;
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                // Carousel paging restarts here and stops in OnPause.
                if (crlAds != null)
                {
                    crlAds.startUpdate();
                }

                IsVisible = true;
                UnReadCountBL.SetCurrOperationSD(0, 0);

                // Replays an update that arrived while the activity was stopped.
                if (UpdateFlag)
                {
                    RefreshData();
                    UpdateFlag = false;
                }
            }
            catch (Exception) { }
        }

        protected override void OnPause()
        {
            base.OnPause();

            if (crlAds != null)
            {
                crlAds.stopUpdate();
            }
        }

        protected override void OnStop()
        {
            // Cleared on stop rather than pause, so updates that arrive while paused but still
            // visible refresh at once.
            IsVisible = false;
            base.OnStop();
        }

        #region IDropDownListViewListener
        /// <summary>
        /// Pull to refresh only awaits ProcessPushConfirmListAsync and does not reload the list
        /// itself; OnRefreshComplete sits in finally so the indicator stops even on failure.
        /// </summary>
        public async void OnRefresh()
        {
            try
            {
                var result = await PushBL.GetInstance().ProcessPushConfirmListAsync();
                if (result.Ret != 0)
                {
                    throw new OperationException(result.Message);
                }
            }
            catch (Exception ex) { MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info); }
            finally { uxListView.OnRefreshComplete(); }
        }
        /// <summary>
        /// Load more is left empty, so scrolling to the end fetches nothing.
        /// </summary>
        public void OnLoadMore()
        {

        }

        #endregion


        public override void Finish()
        {
            base.Finish();

            // Applied after base Finish so the closing transition uses these animations.
            OverridePendingTransition(Resource.Animation.hold, Resource.Animation.uc_ux_push_down_out);
        }

    }
}
