/*
 * Builds a discovery screen: a list with the static menus built from a string resource array
 * first, followed by the dynamic menus that PBBL holds locally. A tap runs the row's own command,
 * which calls back into either QR scanning or the in-app browser. The refresh button only asks
 * PBBL to fetch the menu list. Rows are rebuilt when PBBL raises its menu-changed event: at once
 * if the screen is visible, otherwise on the next resume. QRResultHandlerActivity receives a
 * scanned QR result as a JSON extra, shows it according to its type and offers one matching
 * action.
 */
namespace SELVADEX.APP
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using Android.App;
    using Android.Content;
    using Android.Content.PM;
    using Android.OS;
    using Android.Util;
    using Android.Views;
    using Android.Widget;
    using BasedComs.Droid.ToolTips;
    using JG.AppCore;
    using Uri = Android.Net.Uri;
    using BasedComs.Droid.ViewHolders;
    using SELVADEX.BL;
    using BasedComs.Droid.Managers;
    using Object = Java.Lang.Object;

    //功能发现
     [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class DiscoverActivity : BaseActivity
    {
        public const string Tag = "DiscoverActivity";
        /// <summary>
        /// The list, adapter and button are created in InitViews, and every later handler relies on
        /// them being set.
        /// </summary>
        private ListView discList;
        private DiscoverListAdapter listAdapter;
        private ImageButton freshImgBtn;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                Log.Debug(Tag, "OnCreate");
                SetContentView(Resource.Layout.DiscoverViews);
                InitViews();
                // The activity subscribes to a process-wide singleton, so OnDestroy must remove
                // the same handler. Otherwise the singleton keeps a reference to the destroyed
                // activity and keeps calling into it.
                PBBL.GetInstance().OnDynamicMenuChanged += DynamicMenuChange;

            }
            catch (Exception ex)
            {
                // Any failure during setup, including a missing view, is only shown as a toast,
                // and the activity stays open.
                MsgToast.Builder(this).ShowTextToast(ExceptionUtil.GetExceptionMsg(ex));
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            PBBL.GetInstance().OnDynamicMenuChanged -= DynamicMenuChange;
            Log.Debug(Tag, "OnDestroy");
        }

        /// <summary>
        /// Raised by PBBL, possibly off the main thread, so the adapter update is marshalled to the
        /// UI thread. While the screen is hidden, the rebuild is deferred by setting isNeedFresh,
        /// which OnResume consumes.
        /// </summary>
        private void DynamicMenuChange(object sender, DynamicMenuChangedEventArgs e)
        {
            AppUtil.RunActionOnUIThread(this, new Action(() =>
            {
                try
                {
                    // isVisiable and isNeedFresh are inherited from BaseActivity and shared with
                    // OnResume.
                    if (isVisiable)
                    {
                        var lst = DiscoverUtil.GetDiscoverMenuList(this);
                        listAdapter.FreshData(lst);
                    }
                    else
                    {
                        isNeedFresh = true;
                    }
                }
                catch (Exception)
                {

                }
            }));

        }

        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                // The flag is cleared before rebuilding, so a change that arrived while hidden
                // triggers exactly one reload here.
                if (isNeedFresh)
                {
                    isNeedFresh = false;
                    var lst = DiscoverUtil.GetDiscoverMenuList(this);
                    listAdapter.FreshData(lst);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Every key is reported as unhandled and the base implementation is skipped, so the
        /// activity's default key handling, including Back, does not run from here.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            return false;
        }

        void InitViews()
        {
            freshImgBtn = FindViewById<ImageButton>(Resource.Id.fresh_imgbtn);
            freshImgBtn.Click += freshImgBtn_Click;
            discList = FindViewById<ListView>(Resource.Id.disc_list);
            // The initial rows are read from locally held menus, so the list fills without a
            // network call.
            var lst = DiscoverUtil.GetDiscoverMenuList(this);
            listAdapter = new DiscoverListAdapter(this, lst);
            discList.Adapter = listAdapter;
            discList.ItemClick += discList_ItemClick;
        }

        /// <summary>
        /// The handler never touches the adapter, because the rows change only through
        /// DynamicMenuChange or OnResume. A non-zero Ret is turned into an exception, so the server
        /// message reaches the toast in the catch block.
        /// </summary>
        private async void freshImgBtn_Click(object sender, EventArgs e)
        {
            MsgPopup msgPopup = null;
            try
            {
                //禁用以防止连续点击
                freshImgBtn.Enabled = false;
                msgPopup = MsgPopup.Builder(this);
                msgPopup.ShowProgress(freshImgBtn, "刷新中...");
                var result = await PBBL.GetInstance().GetDynamicMenuListAsync(JG.AppCore.Util.AppVer(this));
                if (result.Ret != 0)
                    throw new OperationException(result.Message);
                MsgToast.ShowToast(this, "刷新完成!", ToastLength.Short);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex),
                 MessageType.Info);
            }
            finally
            {
                // The finally block hides the progress popup and re-enables the button on both
                // success and failure. This means a failed refresh can be retried.
                if (msgPopup != null)
                    msgPopup.Hide();
                freshImgBtn.Enabled = true;
            }
        }

        /// <summary>
        /// Passed as the callback to IStaticAction.DoCommand. Only Scan9 is handled: it awaits a
        /// ZXing scan, then hands the result to ZXingHandler.HandleResult, and any other type does
        /// nothing.
        /// </summary>
        public async void StaticAciton(DisStaticMenu.StaticMenuType type)
        {
            try
            {
                if (type == DisStaticMenu.StaticMenuType.Scan9)
                {
                    var result=await (new ZXingHandler().RunToZXing(this));
                    await ZXingHandler.HandleResult(this, result, true); 
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex),
                    MessageType.Info);
            }
        }

        /// <summary>
        /// Callback for IDynamicAction.DoCommand. An empty command or one that is not a web URL
        /// fails with a toast. A valid one has the access token appended when needed and opens in
        /// the inner browser with a header.
        /// </summary>
        public void DynamicAction(string command)
        {
            try
            {
                if (string.IsNullOrEmpty(command) || !CommonUtils.IsWebUrl(command))
                    throw new OperationException("操作失败");
                IntentUtil.RunToInnerBrowser(this, DiscoverUtil.GetRequestCommand(command),showHead:"1");
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex),
                 MessageType.Info);
            }
        }

        void discList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                var item = listAdapter.GetMenuItem(e.Position);
                // A dynamic menu that is still marked new is reported to PBBL before its action
                // runs, whichever branch follows.
                if (item.IsNew && item is DynamicMenu)
                    PBBL.GetInstance().ClickedDynamicMenu(item as DynamicMenu);
                // Static actions are checked first, so an item that implements both interfaces
                // runs only its static command.
                if (item is IStaticAction)
                    (item as IStaticAction).DoCommand(StaticAciton);
                else if (item is IDynamicAction)
                {
                    // Only dynamic-menu taps post the analytics event, with the menu name and the
                    // current user's region name.
                    AppUtil.PostMTAKVEvent(this, 1000003L, new string[] { "name", "area" },
                        new string[] { item.MenuName, AppData.Main.CurrUser.RegionName });
                    (item as IDynamicAction).DoCommand(DynamicAction);
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex),
                  MessageType.Info);
            }
        }
    }

    /// <summary>
    /// Backs the discovery list. Rows are DiscoverMenu objects accessed by position through
    /// GetMenuItem, and the list is swapped wholesale by FreshData.
    /// </summary>
    class DiscoverListAdapter : BaseAdapter
    {
        Context context;
        List<DiscoverMenu> menuItems;

        public DiscoverListAdapter(Context context, List<DiscoverMenu> menuItems)
        {
            this.context = context;
            this.menuItems = menuItems;
        }

        public override int Count
        {
            get
            {
                return menuItems.Count;
            }
        }

        public override Object GetItem(int position)
        {
            return null;
        }

        public DiscoverMenu GetMenuItem(int position)
        {
            return menuItems[position];
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public void FreshData(List<DiscoverMenu> newList)
        {
            // A null list becomes an empty one, so Count and GetView stay valid after a refresh
            // that yields nothing.
            menuItems = newList ?? new List<DiscoverMenu>();
            NotifyDataSetInvalidated();
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            if (convertView == null)
                convertView = LayoutInflater.From(context).Inflate(Resource.Layout.DiscoverViews_Item, null);
            var item = menuItems[position];
            // A group separator is drawn under a row when the next row has a different GroupNo.
            // For GroupNo values [-404, 5, 5], position 0 gets a separator, position 1 does not,
            // and position 2 (the last row) does not, because 2 > 2 fails.
            bool isGruopLast = (menuItems.Count - 1 > position) && !(item.GroupNo == menuItems[position + 1].GroupNo);
            SetValue(convertView, item, isGroupLast: isGruopLast);
            return convertView;
        }

        /// <summary>
        /// convertView is recycled between static and dynamic rows. Each branch therefore sets the
        /// visibility of the tip text and the new badge explicitly, so state from a previous row
        /// does not leak through.
        /// </summary>
        public void SetValue(View view, DiscoverMenu menu, bool isGroupLast)
        {
			var menu_name_txt = ViewHolder.Get<TextView>(view, Resource.Id.menu_name_txt);
            menu_name_txt.Text = menu.MenuName;
            var lin_white = ViewHolder.Get<View>(view, Resource.Id.lin_white);
            lin_white.Visibility = isGroupLast ? ViewStates.Visible : ViewStates.Gone;
            var menu_icon_img = ViewHolder.Get<ImageView>(view, Resource.Id.menu_icon_img);
            var menu_err_txt = ViewHolder.Get<TextView>(view, Resource.Id.menu_err_txt);
            var menu_new_img = ViewHolder.Get<TextView>(view, Resource.Id.menu_new_img);
            if (menu is DisStaticMenu)
            {
                var menu1 = menu as DisStaticMenu;
                menu_icon_img.SetImageResource(menu1.MenuIcon);
                menu_new_img.Visibility = ViewStates.Gone;
                menu_err_txt.Visibility = ViewStates.Gone;
            }
            else if (menu is DynamicMenu)
            {
                var menu1 = menu as DynamicMenu;
                // A tip that is only whitespace counts as empty and stays hidden.
                if (string.IsNullOrEmpty(menu1.TipsContent) || string.IsNullOrEmpty(menu1.TipsContent.Trim()))
                    menu_err_txt.Visibility = ViewStates.Gone;
                else
                {
                    menu_err_txt.Visibility = ViewStates.Visible;
                    menu_err_txt.Text = menu1.TipsContent;
                }
                // Dynamic icons are loaded through the image loader from MenuIcon, whereas static
                // icons are local drawable ids.
                ImageLoaderManager.Instance().LoadSmallPic(menu_icon_img, menu1.MenuIcon);
                //加载新菜单标签
                if (menu.IsNew)
                {
                    menu_new_img.Visibility = ViewStates.Visible;
                    menu_new_img.SetBackgroundResource(Resource.Mipmap.new_flag);
                    // The badge is drawn by its background image alone, so any recycled text is
                    // cleared.
                    menu_new_img.Text = "";
                }
                else
                    menu_new_img.Visibility = ViewStates.Gone;
            }
        }
    }

    public class DiscoverEventArgs<T> : EventArgs
    {
        public T Params { get; set; }

        public Activity Parent { get; set; }
    }

    public class DiscoverUtil
    {
        /// <summary>
        /// Static menus always come first and dynamic ones after. Either part may be null or empty
        /// and is then skipped, so the result is never null.
        /// </summary>
        public static List<DiscoverMenu> GetDiscoverMenuList(Context context)
        {
            List<DiscoverMenu> dynamicMenus = GetDynamicMenuList();
            List<DiscoverMenu> staticMenus = GetStaticMenuList(context);
            List<DiscoverMenu> menus = new List<DiscoverMenu>();
            if (staticMenus != null && staticMenus.Any())
                menus.AddRange(staticMenus);
            if (dynamicMenus != null && dynamicMenus.Any())
                menus.AddRange(dynamicMenus);
            return menus;
        }

        public static List<DiscoverMenu> GetDynamicMenuList()
        {
            // Returns null rather than an empty list when nothing is held locally. Callers must
            // check for null, as GetDiscoverMenuList does.
            var menus = PBBL.GetInstance().GetDynamicMenuListLocal();
            if (menus == null || !menus.Any())
                return null;
            return menus.SubTypeToParentType<DynamicMenu, DiscoverMenu>();
        }

        /// <summary>
        /// One row is built for each name in the resource array. The icon and type arrays are
        /// indexed by the same i, so they need at least as many entries as there are names. Every
        /// static row gets GroupNo -404 and its index as order, which places all static rows in one
        /// group.
        /// </summary>
        public static List<DiscoverMenu> GetStaticMenuList(Context context)
        {
            var lst = new List<DiscoverMenu>(3);
            string[] names = context.Resources.GetStringArray(Resource.Array.sys_discover_menu_names);
            int[] iconIds = new int[] { Resource.Mipmap.ends_scan };
            DisStaticMenu.StaticMenuType[] types = new DisStaticMenu.StaticMenuType[] { DisStaticMenu.StaticMenuType.Scan9 };
            for (int i = 0; i < names.Length; i++)
                lst.Add(new DisStaticMenu((short)(-404), (short)i, iconIds[i], names[i],types[i]));
            return lst;
        }

        public static string GetRequestCommand(string command)
        {
            // The token is added only when the marker appears after position 0. For
            // "page?UrlNeedToken=1", the token is appended as "&AccessToken=<token>" because a '?'
            // is already present. Without a '?', "?AccessToken=" is used instead.
            if (command.IndexOf("UrlNeedToken=1") > 0)
            {
                if (command.Contains("?"))
                    command = command + "&AccessToken=" + AppData.Main.UserToken.Token;
                else
                    command = command + "?AccessToken=" + AppData.Main.UserToken.Token;
            }
            return command;
        }
    }

    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class QRResultHandlerActivity : BaseActivity
    {
        private HomeButton homeBtn;
        private Button HandlBtn;

        TextView content;

        TextView subContent;

        QRResult qrResult;
        /// <summary>
        /// GetExtra must run before InitByQRresult, which needs both qrResult and the views. Any
        /// exception in these steps, including a missing extra, shows a dialog that finishes the
        /// activity.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.QRResultHandlerViews);
                GetExtra();
                InitViews();
                InitByQRresult();
            }
            catch (Exception)
            {
                new MyAltertDialogBuilder(this).ShowNoCancel("初始化错误!", () => Finish(), false);
            }
        }

        private void InitViews()
        {
            homeBtn = FindViewById<HomeButton>(Resource.Id.home_btn);
            homeBtn.Click += (s, e) => Finish();

            HandlBtn = FindViewById<Button>(Resource.Id.HandlBtn);
            HandlBtn.Click += HandlBtn_Click;
            content = FindViewById<TextView>(Resource.Id.content);
            subContent = FindViewById<TextView>(Resource.Id.subcontent);
        }

        private void GetExtra()
        {
            // The scan result arrives as JSON under this extra key and is deserialized into
            // QRResult.
            var paramJson = Intent.GetStringExtra("JsonDataStrKey");
            if (string.IsNullOrEmpty(paramJson))
                throw new OperationException("获取扫描结果失败");
            qrResult = JsonHelper.ParseFromJson<QRResult>(paramJson);
        }

        private void InitByQRresult()
        {
            switch (qrResult.Type)
            {
                case QRType.URL:
                    content.Text = "网页地址:" + qrResult.Content;
                    HandlBtn.Text = "访问网页";
                    break;
                case QRType.TEL:
                    content.Text = "电话号码:" + qrResult.Content;
                    HandlBtn.Text = "拨打电话";
                    break;
                case QRType.SMS:
                    // SMS content is split on ':'. For "555:hi", the number becomes "555" and "hi"
                    // is stored in subContent and shown. With no ':', only the number is shown and
                    // subContent is left as it was.
                    string[] smsCntnt = qrResult.Content.Split(':');
                    content.Text = "电话号码:" + smsCntnt[0];
                    if (smsCntnt.Length > 1)
                    {
                        qrResult.Content = smsCntnt[0];
                        qrResult.subContent = smsCntnt[1];
                        subContent.Visibility = ViewStates.Visible;
                        subContent.Text = "短信内容:" + smsCntnt[1];
                    }
                    HandlBtn.Text = "发送短信";
                    break;
                case QRType.MAIL:
                    content.Text = "邮箱地址:" + qrResult.Content;
                    HandlBtn.Text = "发送邮件";
                    break;
                case QRType.GEO:
                    content.Text = qrResult.Content;
                    HandlBtn.Text = "查看位置";
                    break;
                case QRType.WIFI:
                    // WIFI content is split on ';', and only the T:, S: and P: fields are matched,
                    // without regard to case. For example, "T:WPA;S:home;P:pw" becomes three
                    // labelled lines, each ending with a newline, and any other field is dropped.
                    string[] parms = qrResult.Content.Split(';');
                    StringBuilder stb = new StringBuilder();
                    foreach (var item in parms)
                    {
                        if (item.StartsWith("T:", StringComparison.OrdinalIgnoreCase))
                        {
                            stb.Append("加密方式:");
                            stb.Append(item.Remove(0, "T:".Length));
                            stb.Append("\n");
                        }
                        else if (item.StartsWith("S:", StringComparison.OrdinalIgnoreCase))
                        {
                            stb.Append("账户名:");
                            stb.Append(item.Remove(0, "S:".Length));
                            stb.Append("\n");
                        }
                        else if (item.StartsWith("P:", StringComparison.OrdinalIgnoreCase))
                        {
                            stb.Append("密码:");
                            stb.Append(item.Remove(0, "P:".Length));
                            stb.Append("\n");
                        }
                    }
                    content.Text = stb.ToString();
                    HandlBtn.Text = "复制信息";
                    break;
                default:
                    content.Text = qrResult.Content;
                    HandlBtn.Text = "复制内容";
                    break;
            }
        }

        private void HandlBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The action follows the same QR type as the display. WIFI copies the formatted
                // text without a toast, GEO does nothing, and unknown types copy the content and
                // confirm with a toast.
                switch (qrResult.Type)
                {
                    case QRType.URL:
                        IntentUtil.RunToInnerBrowser(this, qrResult.Content,showHead:"1");
                        break;
                    case QRType.TEL:
                        CommonUtils.CallPhone(this,qrResult.Content);
                        break;
                    case QRType.SMS:
                        // A missing SMS body is sent as an empty string.
                        CommonUtils.SendSMS(this, qrResult.Content, qrResult.subContent ?? "");
                        break;
                    case QRType.MAIL:
                        CommonUtils.SendMail(this, new string[] { qrResult.Content });
                        break;
                    case QRType.WIFI:
                        CommonUtils.CopyToClipboard(this, content.Text);
                        break;
                    case QRType.GEO:
                        break;
                    default:
                        CommonUtils.CopyToClipboard(this, content.Text);
                        MsgToast.ShowToast(this, "已复制", ToastLength.Short);
                        break;
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex),
                 MessageType.Info);
            }
        }
    }
}
