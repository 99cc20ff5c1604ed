/*
 * Shows one info item in detail: the sender, time, type, recipients, text, images and any
 * forwarded content, plus a list below with tabs for likes, comments and readers. OnCreate reads
 * the company, role and info ids from the intent. It then finds the views and adds the detail
 * block, the loading view and the tip view as list headers. Finally it sets the list adapter and
 * awaits InitData. InitData shows the locally stored info at once and refreshes it from the
 * network in the background, or fetches it before showing anything. Later handlers (like,
 * favorite, reply, menu, tab switch, pull refresh, load more) all read and update the shared info
 * field and the adapter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;

using SELVADEX.BL;
using BasedComs.Droid.Managers;
using JG.AppCore;
using BasedComs.Droid.ToolTips;
using System.Threading.Tasks;

namespace SELVADEX.APP
{
    /// <summary>
    /// 信息详细界面
    /// </summary>
    [Activity(Label = "My Activity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public partial class InfoDetailActivity : BaseFragmentActivity, DropDownListView.IDropDownListViewListener
    {
        #region 私有变量

        private HomeButton homeBtn;//返回按钮
        private TextView titleText;
        private Button moreBtn;//更多按钮
        /// <summary>
        /// Its checked state is set from info.MyInfoFavorID &gt; 0 in SetInfoHeaderValues, and
        /// InfoUtil.ZanEventHandler receives the button itself.
        /// </summary>
        private LeftDrawableCenterCheckBox zanBtn;//赞按钮
        private LeftDrawableCenterCheckBox favBtn;//收藏按钮
        private DrawableCenterButton replyBtn;//留言按钮

        private DropDownListView listView;//列表控件
        private DetailAdapter adapter;//观察者类
        /// <summary>
        /// Raised by midText_Click with the tab type that was tapped; each raise is null-checked,
        /// so the tap does nothing extra when no handler is attached.
        /// </summary>
        public event InfoDetailAdapterChangeHander OnAdapterChange;//切换观察者事件
        /// <summary>
        /// Inflated with no parent in FindInfoHeaderViews and added by InitListHeader as the first
        /// list header, so all header widgets below are looked up inside it rather than in the
        /// activity layout.
        /// </summary>
        private View container;//头容器
        private ImageView userPic;//用户头像
        private TextView userName;//用户名
        private TextView sendTime;//信息时间
        private TextView infoType;//信息类型
        private TextView receDesc;//信息接收对象
        private LinkFixedTextView sendContent;//信息正文

        private TextView zanListBtn;//赞列表按钮
        private TextView replyListBtn;//留言列表按钮
        private TextView receiveListBtn;//接收列表按钮
        private UxGridView imgAttempGrid;//图片列表
        /// <summary>
        /// A new adapter is created on every call to SetInfoHeaderValues that sees a non-empty
        /// image list, replacing the grid's previous one.
        /// </summary>
        private GridViewImageAdapter imgAdapter;//图片列表观察者
        RelativeLayout btnRoot;
        /// <summary>
        /// Given its start position through ImageMatrix in OnWindowFocusChanged and moved under the
        /// selected tab by midText_Click.
        /// </summary>
        ImageView cursor;//滚动块
        /// <summary>
        /// Guards the visibility toggles of the loading and tip views. adapter_OnLoadComplete holds
        /// it while ChangeTipsViewState calls ShowTipsView, which locks it again; this works
        /// because C# locks are re-entrant on the same thread.
        /// </summary>
        private object lockObj = new object();

        /// <summary>
        /// Read from the intent in GetExtra, defaulting to 0 when an extra is absent; they are
        /// reused for every network reload of the info.
        /// </summary>
        private long companyId, roleId, infoId;//参数
        #endregion

        #region 页面数据

        /// <summary>
        /// Null until InitData assigns it; click handlers such as userPic_Click and moreBtn_Click
        /// read it directly, so they rely on loading having succeeded.
        /// </summary>
        private Info info;

        #endregion

        #region 子界面变量
        //*****加载状态视图*****
        private View loadingView;//加载状态视图
        /// <summary>
        /// Only this inner part is shown or hidden; the outer loadingView stays in the list as a
        /// header the whole time.
        /// </summary>
        private LinearLayout loadingContentView;//下面的加载视图

        //*****提示视图*****
        private View tipView;//提示视图
        /// <summary>
        /// Its visibility is the flag that the like, comment-result and load-complete code check
        /// before showing or hiding the empty-list tip.
        /// </summary>
        private LinearLayout tipRoot;//提示容器
        private TextView tipText;//文字提示
        private ImageView tipImg;//图片提示

        //*****pop视图*****
        private PopWindowUtil popUtil;
        /// <summary>
        /// Built once in moreBtn_Click and reassigned to the pop list on each later open.
        /// </summary>
        private DefaultMenuListAdapter popAdapter;
        /// <summary>
        /// Doubles as the lookup table for halfList_ItemClick: the tapped position indexes this
        /// list, and the title string found there picks the action.
        /// </summary>
        private List<string> popTitleList;
        #endregion

        #region 动画变量
        private bool IsInitOffset = false;//是否已初始化
        /// <summary>
        /// Created lazily on first window focus, because the tab buttons' Left and Width are only
        /// laid out by then; before layout they read as 0.
        /// </summary>
        private DetailAnimUtil offsetUtil;//滚动块动画工具
        #endregion

        /// <summary>
        /// 初始化
        /// </summary>
        protected async override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // The layout must be set before any FindViewById call in the helpers below.
            this.SetContentView(Resource.Layout.info_detail);

            // The order matters: the ids must be read before InitListAdapter passes roleId on, the
            // header container must be inflated before InitListHeader adds it, and the headers are
            // added before the adapter is assigned.
            GetExtra();
            FindBaseViews();
            FindInfoHeaderViews();
            InitListHeader();
            InitListAdapter();

            try
            {
                // Any exception from loading, including the OperationException thrown for a failed
                // or empty response, lands in the catch below, which logs it and swaps the screen
                // for the error layout.
                await InitData();
            }
            catch (Exception ex)
            {
                //日志
                Util.LogException(string.Format("\n信息详情出现系统错误(本地没有info，获取info过程中出现){0}:\nMessage:{1}\nStrackTrace:{2}\n参数：companyId={3}，infoId={4}，roleId={5}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ex.ToString(), ex.StackTrace, companyId, infoId, roleId), ex);
                //日志
                this.SetContentView(Resource.Layout.err_view);
                // A local that shadows the field: after the layout switch, the field still points
                // at the old layout's button, so the error screen's own home button is looked up
                // and wired here.
                HomeButton homeBtn =this.FindViewById<HomeButton>(Resource.Id.homeBtn);
                homeBtn.Click += (o, e) =>
                {
                    this.Finish();
                };
            }

        }

        /// <summary>
        /// 获取参数
        /// </summary>
        private void GetExtra()
        {
            // Missing extras give 0 for each id, and that 0 is then passed on to the local and
            // network lookups.
            companyId = this.Intent.GetLongExtra("CompanyIDKey", 0);
            roleId = this.Intent.GetLongExtra("RoleIdKey", 0);
            infoId = this.Intent.GetLongExtra("InfoIDKey", 0);
        }

        #region 页面方法

        /// <summary>
        /// 页面Id
        /// </summary>
        protected override long GetPageId()
        {
            return 1000002;
        }
        /// <summary>
        /// 查找截面控件
        /// </summary>
        private void FindBaseViews()
        {
            homeBtn = this.FindViewById<HomeButton>(Resource.Id.homeBtn);
            // Finish is overridden at the end of the class to apply a transition animation, so
            // this back button gets it too.
            homeBtn.Click += (o, e) =>
            {
                this.Finish();
            };
            titleText = this.FindViewById<TextView>(Resource.Id.titleText);
            titleText.Text = "信息详情";
            moreBtn = this.FindViewById<Button>(Resource.Id.moreBtn);//更多按钮
            moreBtn.Click += moreBtn_Click;
            zanBtn = this.FindViewById<LeftDrawableCenterCheckBox>(Resource.Id.zanBtn);//赞按钮
            zanBtn.Click += zanBtn_Click;
            favBtn = this.FindViewById<LeftDrawableCenterCheckBox>(Resource.Id.favBtn);//收藏按钮
            favBtn.Click += favBtn_Click;
            replyBtn = this.FindViewById<DrawableCenterButton>(Resource.Id.replyBtn);//留言按钮
            replyBtn.Click += replyBtn_Click;

            listView = this.FindViewById<DropDownListView>(Resource.Id.listView);//列表控件
            listView.ItemClick += listView_ItemClick;
            // Registers this activity as the list's listener, which is how OnRefresh and
            // OnLoadMore get called.
            listView.SetDropDownListViewListener(this);
        }
        /// <summary>
        /// 查找信息区控件
        /// </summary>
        private void FindInfoHeaderViews()
        {
            // Inflated with a null root so it can be handed to the list as a header view.
            container = this.LayoutInflater.Inflate(Resource.Layout.info_detail_content, null);
            userPic = container.FindViewById<ImageView>(Resource.Id.userPic);
            userPic.Click += userPic_Click;
            userName = container.FindViewById<TextView>(Resource.Id.userName);
            // Tapping the name opens the same contact detail as tapping the avatar.
            userName.Click += userPic_Click;
            sendTime = container.FindViewById<TextView>(Resource.Id.sendTime);
            infoType = container.FindViewById<TextView>(Resource.Id.infoType);
            receDesc = container.FindViewById<TextView>(Resource.Id.reviceDesc);
            sendContent = container.FindViewById<LinkFixedTextView>(Resource.Id.sendContent);

            zanListBtn = container.FindViewById<TextView>(Resource.Id.zanListBtn);
            // All three tab labels share midText_Click, which tells them apart by view Id.
            zanListBtn.Click += midText_Click;
            replyListBtn = container.FindViewById<TextView>(Resource.Id.cmtListBtn);
            replyListBtn.Click += midText_Click;
            receiveListBtn = container.FindViewById<TextView>(Resource.Id.receiceListBtn);
            receiveListBtn.Click += midText_Click;
            btnRoot = container.FindViewById<RelativeLayout>(Resource.Id.infoBtnRoot);
            imgAttempGrid = container.FindViewById<UxGridView>(Resource.Id.inImgGridView);
            cursor = container.FindViewById<ImageView>(Resource.Id.cursor);
        }
        /// <summary>
        /// 头像点击事件
        /// </summary>
        void userPic_Click(object sender, EventArgs e)
        {
            //跳转到联系人详细
            IntentUtil.RunToContactDetail(this, info.SendUserID, info.SendRoleID, info.SendRoleName);
        }
        /// <summary>
        /// 初始化视图数据
        /// </summary>
        private async Task InitData()
        {
            // Tries the local store first. Note that the argument order here is (companyId,
            // roleId, infoId), while GetInfoAsync below takes (companyId, infoId, roleId).
            info = InfoBL.GetInstance().GetInfoLocal(companyId, roleId, infoId);//本地获取 
            if (info == null)
            {
                APITResult<Info> result = await InfoBL.GetInstance().GetInfoAsync(companyId, infoId, roleId);

                // A null or non-success result throws, so OnCreate's catch shows the error layout
                // instead of an empty screen.
                if ((result == null || result.Ret != (int)APIReturnCode.Success))
                {
                    throw new OperationException("获取信息失败:" + result.Message);
                }
                if (result.Data == null)
                {
                    // A success response with no data counts as not found and is handled the same
                    // way.
                    throw new OperationException("未找到相关信息");
                }
                // InitForwordView must run before InitListValue, because SetForwordContent inside
                // it looks up views that exist only after the forward stub is inflated.
                info = result.Data;

                //处理转发
                InitForwordView(info);
                //处理列表
                InitListValue(info, true);
            }
            else
            {
                //处理转发
                InitForwordView(info);
                //处理列表
                InitListValue(info, true);


                //更新本地信息
                ThreadPool.QueueUserWorkItem(async o =>
                {
                    // Background refresh when local data was found: failures and empty results
                    // leave the local version on screen, and exceptions are only logged.
                    try
                    {
                        APITResult<Info> result = await InfoBL.GetInstance().GetInfoAsync(companyId, infoId, roleId);
                        if ((result == null || result.Ret != (int)APIReturnCode.Success))
                        {
                            return;
                        }
                        if (result.Data == null)
                        {
                            return;
                        }
                        // The assignment and view updates are posted to the UI thread because this
                        // code runs on a thread-pool thread. InitListValue is passed false, so the
                        // adapter gets RefreshData rather than a second FirstInit.
                        AppUtil.RunActionOnUIThread(this, () =>
                        {
                            info = result.Data;
                            //处理列表
                            InitListValue(info, false);
                        });
                    }
                    catch (Exception ex)
                    {
                        //日志
                        Util.LogException(string.Format("\n信息详情出现系统错误(本地已有info，刷新过程中出现){0}:\nMessage:{1}\nStrackTrace:{2}\n参数：companyId={3}，infoId={4}，roleId={5}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ex.ToString(), ex.StackTrace, companyId, infoId, roleId), ex);
                        //日志
                    }
                });
            }
        }
      

        /// <summary>
        /// 初始化列表头容器
        /// </summary>
        private void InitListHeader()
        {
            //添加详细头
            listView.AddHeaderView(container, null, false);
            //初始化加载状态
            InitLoadingView();
            // The header order is fixed as detail block, loading view, tip view;
            // listView_ItemClick subtracts HeaderViewsCount to skip them.
            listView.AddHeaderView(loadingView, null, false);
            //初始化提示视图
            InitTipView();
            // The tip view starts hidden, because InitTipView hides tipRoot before it is added
            // here.
            listView.AddHeaderView(tipView, null, false);
        }
        /// <summary>
        /// 初始化列表适配器
        /// </summary>
        private void InitListAdapter()
        {
            // The adapter is given the current role id; the info itself is passed in later through
            // FirstInit.
            adapter = new DetailAdapter(this, roleId);
            //重新Bind事件
            adapter.OnLoadComplete -= new AdapterLoadMoreHandler(adapter_OnLoadComplete);
            // Removing the handler before adding it keeps it attached only once if this method
            // ever runs again on the same adapter.
            adapter.OnLoadComplete += new AdapterLoadMoreHandler(adapter_OnLoadComplete);
            //重新Bind事件
            adapter.OnNetEexception -= new AdapterStatusHander(adapter_OnNetEexception);
            // This network-error handler shows a tip and turns off pull-to-load-more.
            adapter.OnNetEexception += new AdapterStatusHander(adapter_OnNetEexception);

            listView.Adapter = adapter;
        }

        /// <summary>
        /// 设置列表值
        /// </summary>
        private void InitListValue(Info info, bool isFirst)
        {
            // A null info returns before any view is touched.
            if (info == null)
            {
                return;
            }

            #region 处理转发
            // Fills the forward title, description and icon when forwarded content exists; it
            // relies on the stub already being inflated by InitForwordView.
            this.SetForwordContent(info);
            #endregion
            if (info.InfoContent.ImageList != null && info.InfoContent.ImageList.Any())
            {
                // The click listener gets the full image list cast to BaseContent for the photo
                // browser, while the grid itself (set in SetInfoHeaderValues) shows only thumbnail
                // URLs.
                imgAttempGrid.OnItemClickListener = new ImageAdapterItemClick(this, info.InfoContent.ImageList.SubTypeToParentType<ImageContent, BaseContent>(), ActivityValue.ImgScanActionList, PhotoBrowserType.HttpUrl);
            }

            //处理信息头
            SetInfoHeaderValues(info);

            if (adapter == null)
            {
                return;
            }

            // The first load opens the comment tab (ReplyAdapter), which matches the cursor start
            // index of 1 set in OnWindowFocusChanged; later loads only refresh the current tab's
            // data.
            if (isFirst)
            {
                //处理列表
                adapter.FirstInit(DetailAdapterType.ReplyAdapter, info);
            }
            else
            {
                adapter.RefreshData();
            }
        }
        #region 转发
        private void InitForwordView(Info info)
        {
            // With no forwarded content the stub is left uninflated; SetForwordContent makes the
            // same check, so the two stay consistent.
            if (info.InfoContent.ForwordContent == null)
            {
                return;
            }
            //使用viewsStub加载转发试图
            ViewStub stub = this.FindViewById<ViewStub>(Resource.Id.forward_source_view);

            //添加转发控件
            stub.Inflate();
            // forwordRoot exists only after stub.Inflate; an inflated ViewStub removes itself from
            // the hierarchy, so inflating it a second time would find no stub.
            RelativeLayout root = this.FindViewById<RelativeLayout>(Resource.Id.forwordRoot);
            root.SetBackgroundResource(Resource.Drawable.forward_item_botton);
            // SetPadding takes raw pixels, not dp.
            root.SetPadding(8, 0, 4, 10);
            root.Click += thumbRoot_Click;
        }
        void thumbRoot_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads the field at click time, so after a refresh it uses the latest info's
                // forwarded content.
                BaseContent baseDetail = info.InfoContent.ForwordContent;
                if (baseDetail == null)
                {
                    return;
                }
                DoridForwordBL.RunToForwordUrl(this, baseDetail);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }
        /// <summary>
        /// 设置转发内容
        /// </summary>
        private void SetForwordContent(Info info)
        {
            if (info.InfoContent.ForwordContent == null)
            {
                return;
            }
            TextView tvForwordTitle = this.FindViewById<TextView>(Resource.Id.forwordTitle);//转发标题
            TextView tvForwordDesc = this.FindViewById<TextView>(Resource.Id.forwordDesc);//转发描述

            ImageView tvForwordIcon = this.FindViewById<ImageView>(Resource.Id.forwordIcon);//转发图标

            RelativeLayout.LayoutParams icon_lp = (RelativeLayout.LayoutParams)tvForwordIcon.LayoutParameters;
            // The icon is a square one seventh of the screen width, using integer division; for
            // example 1080 / 7 = 154 px on each side.
            icon_lp.Width = Resources.DisplayMetrics.WidthPixels / 7;
            icon_lp.Height = Resources.DisplayMetrics.WidthPixels / 7;
            tvForwordIcon.LayoutParameters = icon_lp;

            tvForwordTitle.Text = info.InfoContent.ForwordContent.Title;
            tvForwordDesc.Text = info.InfoContent.ForwordContent.Desc;
            ImageLoaderManager.Instance().LoadSmallPic(tvForwordIcon, info.InfoContent.ForwordContent.ThumbImg); //加载转发图标
        }
        #endregion



        /// <summary>
        /// 初始化信息视图数据
        /// </summary>
        private void SetInfoHeaderValues(Info info)
        {
            ///处理信息头
            zanBtn.Checked = info.MyInfoFavorID > 0;
            // Both toggles are driven by the ids on info: a positive MyInfoFavorID means liked,
            // and a positive MyFavoriteID means favorited.
            favBtn.Checked = info.MyFavoriteID > 0;
            //数据绑定
            if (String.IsNullOrEmpty(info.SendUserHeadPic))
            {
                // With no avatar URL the default thumbnail is shown. Tag is not cleared here, so a
                // later URL is always compared against the last loaded one.
                userPic.SetImageResource(Resource.Drawable.thumb);
            }
            else
            {
                // Tag holds the URL that was last loaded, so a refresh with the same avatar skips
                // reloading it.
                if (userPic.Tag == null || !info.SendUserHeadPic.Equals((string)userPic.Tag))
                {
                    userPic.Tag = info.SendUserHeadPic;
                    ImageLoaderManager.Instance().LoadAvatar(userPic, info.SendUserHeadPic);
                }
            }
            userName.Text = info.SendRoleName;
            sendTime.Text = info.SendDate.ToFriendlyDate();
            infoType.Text = info.InfoTypeName;
            receDesc.Text = "To：" + info.InfoReceiveDesc;
            // The description goes through EmojiTools.TransEmoji and the result is set as
            // formatted text.
            sendContent.TextFormatted = EmojiTools.TransEmoji(this, info.InfoContent.Desc);


            // The tab labels are built from the counts on info, such as "赞 3" and "留言 5".
            this.UpdateZanListBtnText();

            this.UpdateReplyListBtnText();

            //如果这个信息不是由登陆人发送的，隐藏阅读
            if (info.SendUserID != AppData.Main.CurrUser.UserID)
            {
                // The readers tab is only meaningful to the sender, so for anyone else it is
                // hidden; its count is refreshed only when the current user sent the info.
                receiveListBtn.Visibility = ViewStates.Gone;
            }
            else
            {
                this.UpdateReceiveListBtnText();
            }

            if (info.InfoContent.ImageList != null && info.InfoContent.ImageList.Any())
            {
                // The grid is bound to each image's ThumbImg URL only.
                imgAdapter = new GridViewImageAdapter(this, info.InfoContent.ImageList.Select(n => n.ThumbImg).ToList(), 70);
                imgAttempGrid.Adapter = imgAdapter;
            }
        }
        /// <summary>
        /// 设置留言的数量
        /// </summary>
        public void SetInfoCmtCont(int count)
        {
            // Keeps info's comment count in step with the caller's value and refreshes the comment
            // tab label.
            info.InfoCommentCnt = count;
            this.UpdateReplyListBtnText();
        }
        /// <summary>
        /// 更新赞按钮
        /// </summary>
        public void UpdateZanListBtnText()
        {
            zanListBtn.Text = string.Format("赞 {0}", info.InfoFavorCnt);
        }
        /// <summary>
        /// 更新留言按钮
        /// </summary>
        public void UpdateReplyListBtnText()
        {
            replyListBtn.Text = string.Format("留言 {0}", info.InfoCommentCnt);
        }
        /// <summary>
        /// 更新阅读按钮
        /// </summary>
        public void UpdateReceiveListBtnText()
        {
            // Shows read count over recipient total, for example "阅读 5/12".
            receiveListBtn.Text = string.Format("阅读 {0}/{1}", info.ReceivedCnt, info.ReceiveSum);

        }
        #region 加载视图

        /// <summary>
        /// 初始化加载视图
        /// </summary>
        private void InitLoadingView()
        {
            loadingView = this.LayoutInflater.Inflate(Resource.Layout.loading_view, null);
            loadingContentView = loadingView.FindViewById<LinearLayout>(Resource.Id.loading_view_content);
            // Starts hidden; it is made visible by ShowLoadingView, OnLoadMore and the tab
            // switches.
            loadingContentView.Visibility = ViewStates.Gone;
        }
        /// <summary>
        /// 显示 加载
        /// </summary>
        private void ShowLoadingView()
        {
            lock (lockObj)
            {
                // Loading and tip are mutually exclusive: showing the spinner hides any tip, and
                // ShowTipsView does the reverse.
                if (tipRoot.Visibility == ViewStates.Visible)
                {
                    tipRoot.Visibility = ViewStates.Gone;
                }
                loadingContentView.Visibility = ViewStates.Visible;
            }
        }
        /// <summary>
        /// 隐藏加载
        /// </summary>
        private void HideLoadingView()
        {
            lock (lockObj)
            {
                // Only changes the view when it is visible, under the same lock as the show
                // methods.
                if (loadingContentView.Visibility == ViewStates.Visible)
                {
                    loadingContentView.Visibility = ViewStates.Gone;
                }
            }
        }
        #endregion


        #region 提示视图
        /// <summary>
        /// 初始化提示视图
        /// </summary>
        private void InitTipView()
        {
            tipView = this.LayoutInflater.Inflate(Resource.Layout.tips_view, null);
            tipText = tipView.FindViewById<TextView>(Resource.Id.tips_text);
            tipImg = tipView.FindViewById<ImageView>(Resource.Id.tips_img);
            tipRoot = tipView.FindViewById<LinearLayout>(Resource.Id.tips_root);
            // Hidden at creation and shown only through ShowTipsView or by the like handler.
            tipRoot.Visibility = ViewStates.Gone;
        }
        /// <summary>
        /// 显示提示
        /// </summary>
        /// <param name="text"></param>
        /// <param name="isShowIcon"></param>
        private void ShowTipsView(string text, bool isShowIcon)
        {
            lock (lockObj)
            {
                if (loadingContentView.Visibility == ViewStates.Visible)
                {
                    loadingContentView.Visibility = ViewStates.Gone;
                }
                // When isShowIcon is true the tip image is shown, as on network errors; empty-list
                // tips pass false and show text only.
                tipImg.Visibility = isShowIcon == true ? ViewStates.Visible : ViewStates.Gone;
                tipText.Text = text;
                tipRoot.Visibility = ViewStates.Visible;
            }
        }
        /// <summary>
        /// 修改提示的设置
        /// </summary>
        /// <param name="isShow">是否显示</param>
        /// <param name="isShowIcon">是否显示提示图标</param>
        private void ChangeTipsViewState(bool isShow, bool isShowIcon)
        {
            if (isShow)
            {
                string text = string.Empty;
                // The message depends on the tab the adapter shows now; any other type leaves the
                // text empty, but the tip is still shown.
                switch (adapter.GetCurrType())
                {
                    case DetailAdapterType.ZanAdapter:
                        text = "还没有赞过";
                        break;
                    case DetailAdapterType.ReplyAdapter:
                        text = "还没有人留言";
                        break;
                    case DetailAdapterType.ReceiverAdapter:
                        text = "还没有查看信息";
                        break;
                    default:
                        break;
                }
                ShowTipsView(text, isShowIcon);
            }
            else
            {
                // Hiding only touches tipRoot and leaves the loading view as it is.
                if (tipRoot.Visibility == ViewStates.Visible)
                {
                    tipRoot.Visibility = ViewStates.Gone;
                }
            }
        }
        //显示提示信息
        void adapter_OnNetEexception(DetailAdapterType curAdapterTye)
        {
            string text = "网络出现异常";
            ShowTipsView(text, true);
            // Turns off load-more after a network error, so the footer won't keep retrying; a
            // later load-complete sets it again from hasMore.
            listView.PullLoadEnable = false;
        }
        //Addapter完成事件
        void adapter_OnLoadComplete(bool isResetFooter, bool hasMore, bool isNoItem)
        {
            lock (lockObj)
            {
                if (isResetFooter)
                {
                    // The footer is reset only when the adapter asks for it, and load-more is
                    // enabled or disabled from hasMore.
                    listView.OnLoadComplete();
                }
                listView.PullLoadEnable = hasMore;

                //隐藏加载视图
                if (loadingContentView.Visibility == ViewStates.Visible)
                {
                    loadingContentView.Visibility = ViewStates.Gone;
                }

                // An empty result for the current tab shows its "no items" tip with no icon;
                // otherwise any visible tip is hidden.
                ChangeTipsViewState(isNoItem, false);
            }
        }
        #endregion

        //更多按钮单击
        void moreBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The popup and its items are built once, on the first tap. The delete entry is
                // added only if the viewer's role sent the info at that moment, and the list is
                // not rebuilt later.
                if (popUtil == null)
                {
                    popUtil = new PopWindowUtil(this);
                    // The popup width is half the screen width, for example 540 px on a 1080 px
                    // screen, and it is anchored to the right.
                    popUtil.InitHalfPop(Resources.DisplayMetrics.WidthPixels / 2, Resources.DisplayMetrics.WidthPixels / 2, ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent, LayoutRules.AlignParentRight);
                    // Holds two or three titles; their order sets the positions that
                    // halfList_ItemClick reads.
                    popTitleList = new List<string>(4);
                    List<int> popIconList = new List<int>(4);
                    popTitleList.Add("复制");
                    popIconList.Add(Resource.Drawable.pop_menu_copy);
                    popTitleList.Add("转发");
                    popIconList.Add(Resource.Drawable.pop_menu_forword);
                    //判断是否是发送者
                    if (info.SendRoleID == roleId)
                    {
                        popTitleList.Add("删除");
                        popIconList.Add(Resource.Drawable.inlist_btn_delete);
                    }

                    List<DefaultMenuItem> l_menuItem = DefaultMenuItem.CreateMenuItems(this, popIconList, popTitleList);
                    popAdapter = new DefaultMenuListAdapter(this, l_menuItem.SubTypeToParentType<DefaultMenuItem, IDefaultMenuItem>(), 0, 0, 0, 0, 0);
                    popUtil.halfList.Adapter = popAdapter;
                    popUtil.halfList.ItemClick += halfList_ItemClick;
                }
                // The stored adapter is reassigned on every open, not only the first.
                popUtil.halfList.Adapter = popAdapter;
                // Shown as a drop-down under the more button.
                popUtil.ShowHalfPopAsDropDown(moreBtn, 0, 0);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        #region PUP项单击事件
        void halfList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // The tapped position is mapped to its title, so each case label must match a
                // string added to popTitleList exactly.
                switch (popTitleList[e.Position])
                {
                    case "复制"://复制
                        if (CommonUtils.CopyToClipboard(this, info.InfoContent.Desc))
                        {
                            MsgToast.ShowToast(this, "已复制", ToastLength.Short);
                        }
                        break;
                    case "转发到通知"://转发到通知
                        IntentUtil.RunSelectContact(this, "选择对象", info.InfoContent, ContactAdapterType.ForwordToInfo);
                        break;
                    case "转发到好友"://转发到好友
                        // Request code 11009 is the one OnActivityResult handles to send the
                        // forward once a friend has been picked.
                        IntentUtil.RunSelectContactForResult(this, "转发到好友", 11009, ContactAdapterType.ForwordToPm, 0);
                        break;
                    case "转发到短信"://转发到短信
                        CommonUtils.SendSMS(this, "", info.InfoContent.Desc);
                        break;
                    case "转发"://转发
                        ShareUtil shareUtil = new ShareUtil(this, ForwardSourceType.Info);
                        shareUtil.content = info.InfoContent;
                        shareUtil.CreateDialog();
                        shareUtil.ShowDialog();
                        break;
                    case "删除"://删除
                        MyAltertDialogBuilder dialog = new MyAltertDialogBuilder(this);
                        string title = "";
                        string message = "确定删除此条信息?";
                        string positiveText = "确定";
                        string negativeText = "取消";
                        dialog.Show(title, message, positiveText, negativeText, async () =>
                        {
                            try
                            {
                                // Deletes using the ids stored on the loaded info, not the intent
                                // values; on success the screen closes.
                                APIResult result = await InfoBL.GetInstance().DelInfoAsync(info.CompanyID, info.InfoID);
                                if ((result == null || result.Ret != (int)APIReturnCode.Success))
                                {
                                    throw new OperationException(result.Message);
                                }
                                MsgToast.ShowToast(this, "已删除", ToastLength.Short);
                                this.Finish();
                            }
                            catch (Exception ex)
                            {
                                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
                            }
                        }, null, true);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
            finally
            {
                // The popup is dismissed in every case, including after an exception, while the
                // delete confirmation runs on its own dialog.
                popUtil.halfPop.Dismiss();//关闭PopWindow
            }
        }
        #endregion

        //留言按钮单击
        void replyBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The button stays disabled only while this synchronous block runs and is
                // re-enabled in finally.
                replyBtn.Enabled = false;
                if (info.IsAllowComment)
                {
                    // Opens the reply screen with request code 11102; the new comment comes back
                    // through OnActivityResult.
                    IntentUtil.RunToReply(this, info, info.InfoID, info.RvRoleID, "信息", 11102);
                }
                else
                {
                    new MyAltertDialogBuilder(this).ShowNoCancel("该信息不允许进行留言", true);
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
            finally
            {
                replyBtn.Enabled = true;
            }
        }
        async void zanBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // After a successful call, info.MyInfoFavorID decides the branch: a positive id
                // means a like was added, so the like is inserted into the list; otherwise it is
                // removed.
                APITResult<InfoFavor> result = await InfoUtil.ZanEventHandler(zanBtn, info, roleId);
                if (result != null && result.Ret == (int)APIReturnCode.Success)
                {
                    if (info.MyInfoFavorID > 0)
                    {
                        adapter.AddMyInfoFavorData(result.Data);
                        // On the likes tab, adding the first like hides the "no likes" tip.
                        if (adapter.GetCurrType() == DetailAdapterType.ZanAdapter && tipRoot.Visibility == ViewStates.Visible)
                        {
                            tipRoot.Visibility = ViewStates.Gone;
                        }
                    }
                    else
                    {
                        //移除
                        adapter.RemoveMyInfoFavorData();
                        // Removing the last like while the likes tab shows brings back the empty
                        // tip.
                        if (adapter.Count == 0 && adapter.GetCurrType() == DetailAdapterType.ZanAdapter && tipRoot.Visibility == ViewStates.Gone)
                        {
                            tipRoot.Visibility = ViewStates.Visible;
                        }
                    }
                    // The like count on info is read again to refresh the tab label.
                    UpdateZanListBtnText();
                }
                else
                {
                    throw new OperationException(result.Message);
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        async void favBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // InfoUtil.FavorEventHandler is given favBtn itself; only failures are reported
                // here.
                APIResult result = await InfoUtil.FavorEventHandler(favBtn, info, roleId);
                if (result == null || result.Ret != (int)APIReturnCode.Success)
                {
                    throw new OperationException(result.Message);
                }
            }
            catch (Exception ex)
            {
                // The toast uses the button's context instead of the activity.
                MsgToast.Builder(favBtn.Context).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        /// <summary>
        /// 列表项单击事件
        /// </summary>
        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // Clicks on header or footer rows are ignored. With only the three headers from
                // InitListHeader, list position 3 maps to adapter item 0.
                if (e.Position >= listView.HeaderViewsCount && e.Position < listView.Count - listView.FooterViewsCount)
                {
                    adapter.OnItemClick(listView, e.Position - listView.HeaderViewsCount);
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(favBtn.Context).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }
        #endregion

        #region 事件
        public override void OnWindowFocusChanged(bool hasFocus)
        {
            base.OnWindowFocusChanged(hasFocus);
            // Runs on every focus gain; each time it resets the cursor to the comment tab
            // position, while offsetUtil itself is created only once.
            if (!IsInitOffset)
            {
                if (offsetUtil == null)
                {
                    // The helper gets half the cursor bitmap width and the horizontal centers of
                    // the likes, comments and readers tabs; for example a tab at Left 100 and
                    // Width 200 has its center at 200.
                    offsetUtil = new DetailAnimUtil(BitmapFactory.DecodeResource(Resources, Resource.Drawable.cursor).Width / 2, (float)(zanListBtn.Left + zanListBtn.Width * 1.0 / 2), (float)(replyListBtn.Left + replyListBtn.Width * 1.0 / 2), (float)(receiveListBtn.Left + receiveListBtn.Width * 1.0 / 2));
                }
                // Index 1 is the comment tab, which matches the ReplyAdapter that FirstInit opens.
                Matrix matrix = offsetUtil.GetTranslateMatrix(1);
                cursor.ImageMatrix = matrix;   //设置动画初始位置

            }
        }
        void midText_Click(object sender, EventArgs e)
        {
            try
            {
                TextView tag = (TextView)sender;
                //显示加载视图
                ShowLoadingView();
                Animation animation = null;
                if (tag.Id == Resource.Id.zanListBtn)
                {
                    // Tab indexes are 0 for likes, 1 for comments and 2 for readers; they must
                    // line up with the order of centers given to DetailAnimUtil.
                    animation = offsetUtil.GetTransAnimation(0);
                    if (OnAdapterChange != null)
                    {
                        OnAdapterChange(DetailAdapterType.ZanAdapter);
                    }
                }
                else if (tag.Id == Resource.Id.cmtListBtn)
                {
                    animation = offsetUtil.GetTransAnimation(1);

                    if (OnAdapterChange != null)
                    {
                        OnAdapterChange(DetailAdapterType.ReplyAdapter);
                    }
                }
                else if (tag.Id == Resource.Id.receiceListBtn)
                {
                    animation = offsetUtil.GetTransAnimation(2);
                    if (OnAdapterChange != null)
                    {
                        OnAdapterChange(DetailAdapterType.ReceiverAdapter);
                    }
                }

                // A sender matching no known id leaves animation null, so the cursor stays where
                // it is.
                if (animation != null)
                {
                    cursor.StartAnimation(animation);
                }
            }
            catch (Exception ex)
            {
                // On failure the loading spinner is hidden again so it doesn't stay stuck on
                // screen.
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
                //隐藏加载视图
                loadingContentView.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// 处理发回来的处理结果
        /// </summary>
        async protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            try
            {
                // Cancelled or failed results from the reply and contact-picker screens are
                // ignored.
                if (resultCode != Result.Ok)
                {
                    return;
                }
                #region 留言
                if (requestCode == 11102)
                {
                    // The reply screen returns the new comment as JSON; it is added to the top of
                    // the list, and the count is taken from the comment's PInfoCmtCnt.
                    string backData = data.GetStringExtra("BackDataKey");
                    if (!string.IsNullOrEmpty(backData))
                    {
                        var comment = JsonHelper.ParseFromJson<InfoComment>(backData);
                        adapter.AddCmtToFirst(comment);
                        info.InfoCommentCnt = comment.PInfoCmtCnt;
                        UpdateReplyListBtnText();

                        // When the comments tab is showing, its "no comments" tip is hidden
                        // because the list now has an item.
                        if (adapter.GetCurrType() == DetailAdapterType.ReplyAdapter && tipRoot.Visibility == ViewStates.Visible)
                        {
                            tipRoot.Visibility = ViewStates.Gone;
                        }
                    }
                }
                #endregion

                #region 转发到好友
                else if (requestCode == 11009)
                {
                    // The progress dialog is hidden in finally; any error still reaches the outer
                    // catch and shows a toast.
                    var deldialog = MsgDialog.Builder(this);
                    deldialog.ShowProgress("转发中..");
                    try
                    {
                        long userId = data.GetLongExtra("UserIdKey", 0);

                        // Builds a private message that carries the info content for the picked
                        // user id, then queues it with a compression step; the toast means it is
                        // queued, not delivered.
                        PM pm = await PMUtil.CreateForwordPM(info.InfoContent, userId);


                        AppFileCompressProcess fileCompresser = new AppFileCompressProcess(this);

                        PMSendQueue.GetInstance().SetCompressProcess(fileCompresser);
                        PMSendQueue.GetInstance().EnqueuePMTask(pm);
                        MsgToast.ShowToast(this, "已转发", ToastLength.Short);
                    }
                    finally
                    {
                        deldialog.Hide();
                    }
                }
                #endregion

            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }
        /// <summary>
        /// 下拉刷列表
        /// </summary>
        async public void OnRefresh()
        {
            try
            {
                // Same argument order as in InitData: company, info, then role.
                APITResult<Info> result = await InfoBL.GetInstance().GetInfoAsync(companyId, infoId, roleId);
                if (result.Ret != (int)APIReturnCode.Success)
                {
                    throw new OperationException("刷新失败:" + result.Message);
                }
                // Empty data ends the refresh silently; the finally below still stops the pull
                // indicator.
                if (result.Data == null)
                {
                    return;
                }
                info = result.Data;
                // Passing false keeps the current tab and calls RefreshData instead of resetting
                // to the comment tab.
                InitListValue(info, false);
            }
            catch (Exception ex)
            {
                // The user sees a generic failure message, and the details go only to the debug
                // log.
                MsgToast.Builder(this).ShowIconToast("刷新失败", MessageType.Info);
                //错误信息
                Log.Debug("error", ExceptionUtil.GetExceptionMsg(ex));
            }
            finally
            {
                if (listView != null)
                {
                    // The pull-to-refresh header is always completed, whether the refresh
                    // succeeded or failed.
                    listView.OnRefreshComplete();
                }
            }
        }
        /// <summary>
        /// 加载更多数据
        /// </summary>
        public void OnLoadMore()
        {
            try
            {
                loadingContentView.Visibility = ViewStates.Visible;
                // The spinner is cleared by adapter_OnLoadComplete when loading ends, or right
                // away below if LoadMore throws.
                adapter.LoadMore(true);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
                loadingContentView.Visibility = ViewStates.Gone;
            }
        }


        public override void Finish()
        {
            base.Finish();
            // The exit transition is set after base.Finish, so every close path, including the
            // back and delete paths, uses the same animation.
            this.OverridePendingTransition(Resource.Animation.activity_open_enter, Resource.Animation.activity_open_exit);
        }
        #endregion
    }
}
