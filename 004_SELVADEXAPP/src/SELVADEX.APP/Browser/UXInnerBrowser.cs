using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Android.Graphics;
using Java.IO;
using Java.Interop;
using SELVADEX.BL;
using Java.Lang.Reflect;
using Android.Content.PM;
using Android.Util;
using BasedComs.Droid.ToolTips;
using JG.AppCore;

namespace SELVADEX.APP
{ 
    [Activity(Label = "InnerBrowser", MainLauncher = false, ScreenOrientation = ScreenOrientation.Portrait)]
    public class UXInnerBrowser : BaseActivity, IUXWebClientListener
    {
        /// <summary>
        /// Intent extra key for the start URL. FindViews reads it when the "webpagecontent" extra
        /// is missing or fails to parse as JSON.
        /// </summary>
        public const string HomeUrlKey = "HomeUrlKey";
        /// <summary>
        /// Request code compared in OnActivityResult. CusWebChromeClient keeps its own field with
        /// the same value 200, and the two must stay equal or chosen files never reach
        /// mUploadMessage.
        /// </summary>
        public const int FILECHOOSER_RESULTCODE = 200;

        /// <summary>
        /// Set from the "webpagecontent" extra in FindViews. ShareContent may replace it, and
        /// PMUtil.CreateForwordPM receives it when the page is forwarded to a contact.
        /// </summary>
        public BaseContent basecontent;
        /// <summary>
        /// Assigned only by GetWebPageFromWebBrowser, and only when the parsed JSON has both a
        /// Title and a ThumbImg. ShareContent prefers it over every other source.
        /// </summary>
        public WebPageContent mNewContent; //新建的文章 ，点击刷新后是否保存到数据库

        public WebView webView;
        private JavaScriptInterfaces jsi;
        public HomeButton homeBtn;
        private ProgressBar loading;
        private ImageButton freshImgBtn = null;

        private ImageButton moreImgBtn = null;
        private LinearLayout rightLayout = null;
        /// <summary>
        /// Static, so one value is shared by every instance. InitData resets it to zero each time
        /// an activity is created.
        /// </summary>
        private static int requestLocationCnt = 0;
        private static string callBack;
        private Button prePageBtn = null;
        private Button nextPageBtn = null;
        private Button refreshBtn = null;
        private Button moreBtn = null;
        private Button homePageBtn = null;
        public ImageButton closeBtn = null;
        public TextView headerTitle = null;
        private RelativeLayout headerNav = null;
        private LinearLayout backLayout = null;
        private LinearLayout bottomNav = null;
        private string homeUrl;
        private const string APP_CACAHE_DIRNAME = "/webcache";
        /// <summary>
        /// Log tag used by deleteFile and clearWebViewCache.
        /// </summary>
        private const string TAG = "webview";
        private UXWebViewClient webClient = null;//自定义webview 初始化.
        /// <summary>
        /// Pending file-upload callback. openFileChooser stores it here by casting its context to
        /// this activity. OnActivityResult hands it the chosen Uri and then sets it to null, so a
        /// later result finds null and returns early.
        /// </summary>
        public IValueCallback mUploadMessage;  //web view上传文件时用到

        private HtmlCallNativeMethor HCNM;
        /// <summary>
        /// Intent extra keys for script URLs. CustWebViewClient loads each of them once through
        /// LoadUrl, one when the first page starts loading and one when the first page finishes.
        /// </summary>
        public const string JsBeforeLoad_Key = "JsBeforeLoad";
        public const string JsAfterLoaded_Key = "JsAfterLoaded";

        /// <summary>
        /// Built in FindViews and wrapping the header TextView. It is passed to
        /// HtmlCallNativeMethor in InitData.
        /// </summary>
        public BrowerModel _BrowerModel;

        /// <summary>
        /// Read from the "pageCode" extra in OnCreate, or -1 when the extra is absent. GetPageId
        /// returns it.
        /// </summary>
        private long pageCode;  //页面的唯一识别号

        /// <summary>
        /// 删除指定文件
        /// </summary>
        /// <param name="file"></param>
        public void deleteFile(File file)
        {
            // Removes a file, or a whole directory tree depth first. For example, cache/a/b.txt is
            // deleted in the order b.txt, a, cache.
            Log.Info(TAG, "delete file path=" + file.AbsolutePath);

            if (file.Exists())
            {
                if (file.IsFile)
                {
                    file.Delete();
                }
                else if (file.IsDirectory)
                {
                    // Every child is deleted through recursion before the directory itself,
                    // because the directory can only be removed once it is empty.
                    File[] files = file.ListFiles();
                    for (int i = 0; i < files.Length; i++)
                    {
                        this.deleteFile(files[i]);
                    }
                }
                // Runs for both files and directories. For a directory it succeeds only after the
                // loop above has emptied it.
                file.Delete();
            }
            else
            {
                Log.Error(TAG, "delete file no exists " + file.AbsolutePath);
            }
        }
        /// <summary>
        /// Both default to empty. FindViews overwrites them from the Intent, and either becomes
        /// null when its extra is absent. InitData passes the current strings into
        /// CustWebViewClient, which then uses its own copies.
        /// </summary>
        private string mJsBeforeLoad = "";
        private string mJsAfterLoaded = "";
        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);
                // Read before the layout is set, so GetPageId is valid for the rest of the
                // lifecycle.
                pageCode = Intent.GetLongExtra("pageCode", -1);
                SetContentView(Resource.Layout.LayoutForUxInnerBrowse);
                // FindViews fills homeUrl, the snippets, _BrowerModel and the views. InitData
                // needs all of them to build HCNM and the clients.
                FindViews();
                InitData();
                // Subscribed after InitData because HCNM is null until then. OnDestroy removes the
                // handler again.
                SELVADEX.BL.UserBL.GetInstance().OnLocationSuccessed += new EventHandler<EventArgs>(HCNM.Browser_OnLocationSuccessed);
            }
            catch (Exception ex)
            {
                // Any failure during view lookup or WebView setup is reported through
                // AppUtil.LoadError instead of crashing the activity.
                AppUtil.LoadError(this, ex, "加载出错");
            }
        }
        protected override long GetPageId()
        {
            return pageCode;
        }
        protected override void OnResume()
        {
            base.OnResume();
            if (webView != null)
            {
                // Restarts the WebView's JavaScript timers. These timers are process-wide, not per
                // view.
                webView.ResumeTimers();

                //webView的onResume/onPause,在2.3中是没有的.充其量是resume/pausetimers,事实上这两个已经transfer to webcore thread.
                //android3.0之后，webview添加了这两个函数，文档上给出的解释语焉不详。
                //但如果不调用会发现某些场合下varify code无法写入，硬件层加速会失效，H5动画效果受影响。所以调用一下也不会错。
                CallHiddenWebViewMethod("onResume");
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            if (webView != null)
            {
                // Same reflection path as onResume, applied to the hidden pause method.
                CallHiddenWebViewMethod("onPause");
            }
        }

        protected override void OnDestroy()
        {
            try
            {
                // Teardown order matters. The handler is removed first so the UserBL singleton no
                // longer holds HCNM. Loading is then stopped and the view cleared and destroyed.
                // Finally webView is set to null, so later OnResume and OnPause calls skip it.
                base.OnDestroy();
                basecontent = null;
                // The new delegate removes the earlier one because C# delegates with the same
                // target and method compare as equal.
                SELVADEX.BL.UserBL.GetInstance().OnLocationSuccessed -= new EventHandler<EventArgs>(HCNM.Browser_OnLocationSuccessed);
                webView.StopLoading();
                webView.RemoveAllViews();
                webView.ClearCache(false);
                webView.ClearView();
                webView.Destroy();
                webView = null;
            }
            catch (Exception ex)
            {
                Android.Util.Log.Debug("内置浏览器退出", ex.Message);
            }
        }

        /// <span style="font-family: Arial, Helvetica, sans-serif;">调用webview的onPause&onResume</span>
        private void CallHiddenWebViewMethod(string name)
        {
            if (webView != null)
            {
                try
                {
                    // Looks up a public no-argument method by name on WebView's Java class and
                    // invokes it on this view. Only the three reflection exceptions below are
                    // caught.
                    Java.Lang.Reflect.Method method = Java.Lang.Class.FromType(typeof(WebView)).GetMethod(name,new Java.Lang.Class[]{});
                    method.Invoke(webView, new Java.Lang.Object[] { });
                }
                catch (Java.Lang.NoSuchMethodException e)
                {
                    Android.Util.Log.Debug("No such method: " + name, e.Message);
                }
                catch (Java.Lang.IllegalAccessException e)
                {
                    Android.Util.Log.Debug("Illegal Access: " + name, e.Message);
                }
                catch (Java.Lang.Reflect.InvocationTargetException e)
                {
                    Android.Util.Log.Debug("Invocation Target Exception: " + name, e.Message);
                }
            }
        }


        /// <summary>
        /// 后退操作事件 
        /// </summary>
        private bool BackHandle()
        {
            try
            {
                // Steps back through the WebView history while there is any. On the first page it
                // closes the activity. It always returns true, so OnKeyDown treats the back key as
                // consumed.
                if (webView.CanGoBack())
                {
                    webView.GoBack();
                    return true;
                }
                else
                {
                    //放开退出行为
                    this.Finish();
                    return true;
                }
            }
            catch (Exception ex)
            {
                // A failure is shown as a toast, and true is still returned below.
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ex.Message, BasedComs.Droid.ToolTips.MessageType.Info);
            }
            return true;
        }

        private void freshImgBtn_Click(object sender, EventArgs e)
        {
            // The Handler is bound to the UI thread. It re-enables the button 500 ms after the
            // tap, so a quick second tap cannot start another reload.
            Handler handler = new Handler();
            try
            {
                freshImgBtn.Enabled = false;
                webView.Reload();
            }
            catch (Exception ex)
            {

            }
            finally
            {
                handler.PostDelayed(() =>
                {
                    freshImgBtn.Enabled = true;
                }, 500);
            }
        }

        private void InitData()
        {
            requestLocationCnt = 0;
            // mUploadMessage is still null here, so the chrome client starts with a null callback.
            // The real one is written onto the activity later by openFileChooser.
            webView.SetWebChromeClient(new CusWebChromeClient(this, mUploadMessage, headerTitle));

            // Created before the view client below, which takes HCNM as a constructor argument.
            HCNM = new HtmlCallNativeMethor(this, webView, _BrowerModel);
             
             // The activity is passed twice: once as the Context, and once as the
             // IUXWebClientListener that receives StartLoading and LoadFinished.
             webView.SetWebViewClient(new CustWebViewClient(this, loading, HCNM, mJsBeforeLoad, mJsAfterLoaded,this));
             webView.SetDownloadListener(new CustWebViewDownloadListener(this));

             ////js调用android内置方法
             jsi = new JavaScriptInterfaces(this);
             // Pages reach the bridge as the global object "insight". Only members marked
             // [JavascriptInterface] are callable from script.
             webView.AddJavascriptInterface(jsi, "insight");

             WebSettings settings = webView.Settings;
             webView.Settings.JavaScriptCanOpenWindowsAutomatically = true;
             webView.Settings.JavaScriptEnabled = true;
             // With multiple windows on, window.open and target=_blank links go through
             // CusWebChromeClient.OnCreateWindow.
             webView.Settings.SetSupportMultipleWindows(true);
             webView.Settings.DomStorageEnabled = true;
             webView.Settings.SetAppCacheEnabled(true);
             webView.Settings.CacheMode = CacheModes.Default;
             webView.Settings.SetGeolocationEnabled(true);
             //以下条目在android 3.0 IceC之后的浏览器要求，电子教室的版本中很少见，但教育超市有用（新浪微博登录，360登录作为一种特例需求）
             webView.Settings.UserAgentString += ";SELVADEX_WebBrowser;";
          
             //加载远程网页
             if (!string.IsNullOrEmpty(homeUrl))
             {
                 homeUrl = Java.Net.URLDecoder.Decode(homeUrl);
             }

             if (!homeUrl.ToLower().StartsWith("http"))
             {
                 homeUrl = "http://" + homeUrl;
             }

            if (!string.IsNullOrEmpty(homeUrl))
            {
                // Logs the start URL before loading it.
                JG.AppCore.Util.ReportMsg("【HomeURL】{0}", homeUrl);
                webView.LoadUrl(homeUrl);
            }
        }


        private void FindViews()
        {
            backLayout = FindViewById<LinearLayout>(Resource.Id.UXBrower_back_LinearLayout);
            loading = FindViewById<ProgressBar>(Resource.Id.homebar);

            headerNav = FindViewById<RelativeLayout>(Resource.Id.headerNav);
            bottomNav = FindViewById<LinearLayout>(Resource.Id.bottomNav);
            headerTitle = FindViewById<TextView>(Resource.Id.headerTitle);

            // Created here rather than in InitData, so the header title can be attached before
            // HtmlCallNativeMethor receives the model.
            _BrowerModel = new BrowerModel();
            _BrowerModel._Title = headerTitle;

            closeBtn = FindViewById<ImageButton>(Resource.Id.UXBrower_Close_Btn);
            // The close button finishes the activity whatever the history. The home button below
            // only goes back one page through BackHandle.
            closeBtn.Click += new EventHandler(delegate(object sender, EventArgs e) { this.Finish(); });

            homeBtn = FindViewById<HomeButton>(Resource.Id.UXBrower_HomePage_Btn);
            homeBtn.Click += (s, e) =>
            {
                this.BackHandle();
            };
            webView = FindViewById<WebView>(Resource.Id.UXBrower_Inner_View);

            //底部导航
            prePageBtn = FindViewById<Button>(Resource.Id.bottom_prepage_button);
            // The bottom buttons share one handler that branches on the button Id. moreBtn is
            // found but gets no Click handler.
            prePageBtn.Click += bottomBtn_Click;

            nextPageBtn = FindViewById<Button>(Resource.Id.bottom_nextpage_button);
            nextPageBtn.Click += bottomBtn_Click;

            refreshBtn = FindViewById<Button>(Resource.Id.bottom_refresh_button);
            refreshBtn.Click += bottomBtn_Click;

            moreBtn = FindViewById<Button>(Resource.Id.bottom_more_button);

            homePageBtn = FindViewById<Button>(Resource.Id.bottom_home_button);
            homePageBtn.Click += bottomBtn_Click;

            // The "HeaderNav" extra controls headerNav and the "BottomNav" extra controls
            // bottomNav. Only the exact value "0" hides a bar; any other value, or no extra,
            // leaves it visible.
            String bottomNavString = Intent.GetStringExtra("HeaderNav");
            if (bottomNavString == "0")
            {
                headerNav.Visibility = Android.Views.ViewStates.Gone;
            }

            String headerNavString = Intent.GetStringExtra("BottomNav");
            if (headerNavString == "0")
            {
                bottomNav.Visibility = Android.Views.ViewStates.Gone;
            }

            // These stay null when the launching Intent does not supply them.
            mJsBeforeLoad = Intent.GetStringExtra(JsBeforeLoad_Key);
            mJsAfterLoaded = Intent.GetStringExtra(JsAfterLoaded_Key);


            freshImgBtn = FindViewById<ImageButton>(Resource.Id.UXBrower_FreshPage_Btn);
            freshImgBtn.Click += freshImgBtn_Click;
            moreImgBtn = FindViewById<ImageButton>(Resource.Id.UXBrower_morePage_Btn);
            moreImgBtn.Click += moreImgBtn_Click;
            rightLayout = FindViewById<LinearLayout>(Resource.Id.UXBrower_More_LinearLayout);

            // The content JSON takes precedence: its Url becomes the start URL. If parsing throws,
            // homeUrl falls back to the plain HomeUrlKey extra.
            string contentStrTemp = Intent.GetStringExtra("webpagecontent");
            if (!string.IsNullOrEmpty(contentStrTemp))
            {
                try
                {
                    basecontent = JsonHelper.ParseFromJson<WebPageContent>(contentStrTemp);
                    // The cast holds because basecontent was assigned a WebPageContent on the line
                    // above.
                    homeUrl = ((WebPageContent)basecontent).Url;
                }
                catch (Exception)
                {
                    homeUrl = Intent.GetStringExtra(HomeUrlKey);
                }
            }
            else
            {
                homeUrl = Intent.GetStringExtra(HomeUrlKey);
            }
        }

        /// <summary>
        /// Popup and adapter are built on the first tap of the more button and reused after that.
        /// </summary>
        private PopWindowUtil popUtil = null;
        private DefaultMenuListAdapter popListAdapter = null;
        void moreImgBtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (popUtil == null)
                {
                    popUtil = new PopWindowUtil(this);
                    // The popup is sized from half the screen width and aligned to the parent's
                    // right edge.
                    popUtil.InitHalfPop(Resources.DisplayMetrics.WidthPixels / 2, Resources.DisplayMetrics.WidthPixels / 2, ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent, LayoutRules.AlignParentRight);

                    InitPopListData();
                    // menuItems is filled by InitPopListData just before this, so the adapter
                    // always receives the list.
                    popListAdapter = new DefaultMenuListAdapter(this, menuItems.SubTypeToParentType<DefaultMenuItem, IDefaultMenuItem>(), 0, 0, 0, 0, 0);
                    popUtil.halfList.Adapter = popListAdapter;
                    popUtil.halfList.ItemClick += halfList_ItemClick;
                }

                // Drops down below the right-hand header layout.
                popUtil.ShowHalfPopAsDropDown(rightLayout, 0, 0);
            }
            catch (Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), BasedComs.Droid.ToolTips.MessageType.Error);
            }
        }
        List<DefaultMenuItem> menuItems = null;
        private void InitPopListData()
        {
            // Capacity 5 is only an initial size. With sharing enabled the lists grow to 7
            // entries.
            List<string> lstbutton = new List<string>(5);
            List<int> lstIcon = new List<int>(5);

            //可通过属性调整是否加载分享
            bool hasPublishContent=Intent.GetBooleanExtra("BooleanKey", true);
            if (hasPublishContent)
            {
                lstbutton.Add("转发/分享"); lstIcon.Add(Resource.Drawable.intenttofriend);
                lstbutton.Add("复制链接"); lstIcon.Add(Resource.Drawable.copyhref);
                lstbutton.Add("浏览器打开"); lstIcon.Add(Resource.Drawable.opensysbrowser);
            }

            lstbutton.Add("清除缓存"); lstIcon.Add(Resource.Drawable.clearcachee);
            lstbutton.Add("后退");  lstIcon.Add(Resource.Drawable.goback);
            lstbutton.Add("前进"); lstIcon.Add(Resource.Drawable.gonext);
            lstbutton.Add("刷新"); lstIcon.Add(Resource.Drawable.refresh);

            menuItems = DefaultMenuItem.CreateMenuItems(this, lstIcon, lstbutton);
        }

        void halfList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // Dispatch is by label text, so each case string must match a label added in
                // InitPopListData exactly. An unmatched label does nothing.
                switch (popListAdapter.GetItemString(e.Position))
                {
                    case "发送给好友":
                        IntentUtil.RunSelectContactForResult(this, "发送给好友", (int)IntentUtil.ForwardStatus.UXBrowerForward, ContactAdapterType.ForwordToPm, 0);
                        break;
                    case "转发/分享":
                        // The argument is a JavaScript expression, not data. ShareClick inserts it
                        // into a javascript: URL that the page evaluates.
                        this.ShareClick("uxShare.GetWebPageContent()");
                        break;
                    case "复制链接":
                        CommonUtils.CopyToClipboard(this, webView.Url);
                        BasedComs.Droid.ToolTips.MsgToast.ShowToast(this, "已复制", ToastLength.Short);
                        break;
                    case "浏览器打开":
                        IntentUtil.RunToSysBrowser(this, webView.Url);
                        break;
                    case "清除缓存":
                        // Cookies are cleared first. ClearCache(true) then also removes cached
                        // files on disk, not just in memory.
                        clearCookies();
                        webView.ClearCache(true);
                        break;
                    case "后退":
                        if (webView.CanGoBack())
                            webView.GoBack();
                        break;
                    case "前进":
                        if (webView.CanGoForward())
                            webView.GoForward();
                        break;
                    case "刷新":
                        webView.Reload();
                        break;
                }
            }
            catch (Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), BasedComs.Droid.ToolTips.MessageType.Error);
            }
            finally
            {
                // The popup is dismissed after every item, including when the action threw.
                popUtil.halfPop.Dismiss();
            }
        }

        /// <summary>
        /// 分享,回调js调用ShareWebPageContent()方法.获取网页内容。
        /// </summary>
        /// <param name="contentJsCall"></param>
        public void ShareClick(string contentJsCall)
        {
            webView.LoadUrl("javascript:try{insight.ShareWebPageContent(" + contentJsCall + ");}catch(e){insight.ShareWebPageContent('" + webView.Url + "');}");
        }

        private void bottomBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The sender is cast to Button and matched by Id. The home branch reloads homeUrl
                // as it was normalised in InitData.
                Button button = (Button)sender;
                if (button.Id == Resource.Id.bottom_prepage_button)
                {
                    webView.GoBack();
                }
                else if (button.Id == Resource.Id.bottom_nextpage_button)
                {
                    webView.GoForward();
                }
                else if (button.Id == Resource.Id.bottom_refresh_button)
                {
                    webView.Reload();
                }
                else if (button.Id == Resource.Id.bottom_more_button)
                {

                }
                else if (button.Id == Resource.Id.bottom_home_button)
                {
                    webView.LoadUrl(homeUrl);
                }
            }
            catch (Exception ex)
            {

            }
        }

        protected override async void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent intent)
        {
            base.OnActivityResult(requestCode, resultCode, intent);
            // Nothing is handled unless the result is Ok.
            if (resultCode == Result.Ok)
            {
                if (requestCode == @FILECHOOSER_RESULTCODE)
                {
                    if (null == mUploadMessage)
                    {
                        return;
                    }
                    // A null Intent delivers a null Uri to the callback.
                    var result = intent == null || resultCode != Result.Ok ? null : intent.Data;
                    try
                    {
                        mUploadMessage.OnReceiveValue(result);
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                    // Cleared after delivery so the same callback is never given a second value.
                    mUploadMessage = null;
                }
                else if (requestCode == (int)IntentUtil.ForwardStatus.PickPictureForResult) //相册选择文件上传
                {
                    // The gallery Uri is turned into a local file path before upload.
                    UploadPhoto(CommonUtils.GetPath(this, intent.Data));
                }
                else if (requestCode == (int)IntentUtil.ForwardStatus.TakePictureForResult) //相机文件选择替换
                {
                    // The camera result carries no data Uri, so the capture Uri kept on HCNM is
                    // used instead.
                    UploadPhoto(CommonUtils.GetPath(this, HCNM.cameraUri));
                }
                else if (requestCode == (int)IntentUtil.ForwardStatus.UXBrowerForward)
                {
                    try
                    {
                        var dlg = BasedComs.Droid.ToolTips.MsgDialog.Builder(this);
                        // The progress dialog is hidden in the inner finally, whether forwarding
                        // succeeds or throws.
                        dlg.ShowProgress("转发中..");

                        try
                        {
                            // The chosen contact's user id, or 0 when the result lacks
                            // "UserIdKey".
                            long userId = intent.GetLongExtra("UserIdKey", 0);

                            string targetUrl = string.IsNullOrEmpty(webView.Url) ? homeUrl : webView.Url;
                            var contentTxt = PMEntityCreater.GetTextContent(targetUrl);

                            // The compress process is set on the queue singleton before the
                            // message is enqueued, so queued attachments can be compressed.
                            PM pm = await PMUtil.CreateForwordPM(basecontent, userId);

                            PMSendQueue.GetInstance().SetCompressProcess(new AppFileCompressProcess(this));
                            PMSendQueue.GetInstance().EnqueuePMTask(pm);

                            BasedComs.Droid.ToolTips.MsgToast.ShowToast(this, "已转发", ToastLength.Short);
                        }
                        finally
                        {
                            dlg.Hide();
                        }
                    }
                    catch (Exception ex)
                    {
                        BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), BasedComs.Droid.ToolTips.MessageType.Info);
                    }
                }
            }
        }

        public override bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            try
            {
                // Only the back key's down event is handled, through BackHandle, which returns
                // true. Every other key returns false without reaching the base class. The base
                // call below runs only if something above throws.
                if (keyCode == Keycode.Back && e.Action == KeyEventActions.Down)
                {
                    return BackHandle();
                }
                return false;
            }
            catch (Exception ex)
            {

            }
            return base.OnKeyDown(keyCode, e);
        }

        /// <summary>
        /// async void, so callers cannot await it. Errors are shown as toasts and the dialog is
        /// always hidden. An empty path uploads nothing.
        /// </summary>
        private async void UploadPhoto(string localUrl)
        {
            var dlg = MsgDialog.Builder(this);
            dlg.ShowProgress("上传中，请稍候...");

            try
            {
                if (!string.IsNullOrEmpty(localUrl))
                {
                    AppFileCompressProcess compProcess = new AppFileCompressProcess(this);

                    APITResult<Attachment> result = await AttachmentBL.GetInstance().UploadPhotoAsync(localUrl, compProcess);
                    // A non-zero Ret means the server rejected the upload. Its Msg is raised so
                    // the catch below shows it.
                    if (result.Ret != 0)
                    {
                        throw new OperationException(result.Msg);
                    }
                    // The uploaded attachment URL is stored as the value for HCNM's pending
                    // JavaScript callback, and then HCNM is asked to run that callback.
                    HCNM.jsMethod.CallBackJsonValue = result.Data.AttachmentUrl;
                    HCNM.CallBackAfterProcessJsCommond();
                      
                }
            }
            catch (Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), BasedComs.Droid.ToolTips.MessageType.Info);
            }
            finally
            {
                dlg.Hide();
            }
        }
        public void ShareContent(string contentStr)
        {
            // JavaScript bridge calls arrive on a background thread, so the dialog and share UI
            // are moved onto the UI thread.
            AppUtil.RunActionOnUIThread(this, async () =>
            {
                var dlg = MsgDialog.Builder(this);
                dlg.ShowProgress("加载中...");

                try
                {
                    ShareUtil shareUtil = new ShareUtil(this, ForwardSourceType.UXInnerBrowserShare);
                    shareUtil._TargetWebUrl = webView.Url;

                    // mNewContent is not reset here. A value from an earlier call stays in use if
                    // this string yields nothing usable.
                    GetWebPageFromWebBrowser(contentStr);
                    // Source order: parsed page content with a title first. Next, the launch
                    // content while still on the first page, meaning no back history. Otherwise
                    // content is built from the current URL.
                    if (mNewContent != null && !string.IsNullOrEmpty(mNewContent.Title))
                    {
                        shareUtil.content = mNewContent; //HtmlCallNativeMethor 里去掉获取文章代码，这样可以替代网页上获取到的title desc描述话题获取的内容
                    }
                    else if (basecontent != null && !webView.CanGoBack())
                    {
                        //重新加载首页 ，向悦课主站获取HomeUrl可能存储的WebPageContent的内容，如果没有则其需生成默认文本内容
                        shareUtil.content = basecontent;
                    }
                    else
                    {
                        //之前的网页里点击分享，临时构建WebPageContent
                        basecontent = new TextContent();
                        basecontent.Desc = webView.Url;

                        //通过后台获取Title 
                        var result = await PBBL.GetInstance().GetUrlWebPageAsync(basecontent.Desc);
                        // The server lookup must return Ret 0, or the share is aborted with its
                        // message. Its data replaces the URL-only content only when it has a
                        // thumbnail image.
                        if (result.Ret != 0)
                        {
                            throw new OperationException(result.Msg);
                        }
                        if (result.Data != null && !string.IsNullOrEmpty(result.Data.ThumbImg))
                        {
                            basecontent = result.Data;
                        }

                        shareUtil.content = basecontent;
                    }

                    // The chosen content is kept, so a later forward through OnActivityResult uses
                    // the same content.
                    basecontent = shareUtil.content;

                    shareUtil.CreateDialog();
                    shareUtil.ShowDialog();
                }
                catch (Exception ex)
                {
                    BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), BasedComs.Droid.ToolTips.MessageType.Info);
                }
                finally
                {
                    dlg.Hide();
                }
            });
        }

        /// <summary>
        /// 从网页get传来获取的分享数据.
        /// </summary>
        /// <param name="contentStr"></param>
        private void GetWebPageFromWebBrowser(string contentStr)
        {
            // Strings starting with "http" are the plain-URL fallback from ShareClick and are not
            // parsed. A parse failure is swallowed, and mNewContent changes only when both Title
            // and ThumbImg are present.
            WebPageContent _webPageConent = null;
            try
            {
                if (!string.IsNullOrEmpty(contentStr))
                {
                    if (!contentStr.StartsWith("http"))
                    {
                        _webPageConent = JsonHelper.ParseFromJson<WebPageContent>(contentStr);
                    }
                }

                if (_webPageConent != null && !string.IsNullOrEmpty(_webPageConent.Title) && !string.IsNullOrEmpty(_webPageConent.ThumbImg))
                {
                    mNewContent = _webPageConent;
                }
            }
            catch
            {

            }
        }
        #region 网页客户端监听
        /// <summary>
        /// Handles window creation, file-chooser requests and page titles for the WebView.
        /// </summary>
        private class CusWebChromeClient : WebChromeClient
        {
            public Context _context;
            public IValueCallback _mUploadMessage;
            public TextView _titleText;
            /// <summary>
            /// Must equal UXInnerBrowser.FILECHOOSER_RESULTCODE, which OnActivityResult compares
            /// against.
            /// </summary>
            public int FILECHOOSER_RESULTCODE = 200;
            public CusWebChromeClient(Context Context, IValueCallback mUploadMessage, TextView titleText)
            {
                _context = Context;
                _mUploadMessage = mUploadMessage;
                _titleText = titleText;
            }

            /// <summary>
            /// Called for window.open and target=_blank links. A new WebView with script and DOM
            /// storage enabled is handed back through the message's transport. Returning false on
            /// any failure tells the WebView no window was created.
            /// </summary>
            public override bool OnCreateWindow(WebView view, bool dialog, bool userGesture, Android.OS.Message resultMsg)
            {
                try
                {
                    WebView childView = new WebView(_context);//设置与parent webview 不同的webview
                    WebSettings settings = childView.Settings;
                    settings.JavaScriptEnabled = true;
                    settings.DomStorageEnabled = true;
                    // The child window shares this chrome client, so its own popups and titles are
                    // handled the same way.
                    childView.SetWebChromeClient(this);

                    WebView.WebViewTransport transport = (WebView.WebViewTransport)resultMsg.Obj;
                    transport.WebView = childView;
                    resultMsg.SendToTarget();
                }
                catch (Exception ex)
                {
                    return false;
                }
                return true;
            }

            // For Android Version 2.2, 2.3
            [Export]
            public void openFileChooser(IValueCallback uploadMsg, Java.Lang.String acceptType)
            {
                try
                {
                    _mUploadMessage = uploadMsg;
                    ((UXInnerBrowser)_context).mUploadMessage = uploadMsg;
                    Intent i = new Intent(Intent.ActionGetContent);
                    i.AddCategory(Intent.CategoryOpenable);
                    // The chooser offers images only, whatever acceptType the page asked for.
                    i.SetType("image/*");
                    Activity activity = (Activity)_context;
                    activity.StartActivityForResult(Intent.CreateChooser(i, "File Chooser"), FILECHOOSER_RESULTCODE);
                }
                catch (Exception ex)
                {

                }
            }

            // For Android Version 4.1  
            [Export]
            public void openFileChooser(IValueCallback uploadMsg, Java.Lang.String acceptType, Java.Lang.String capture)
            {
                try
                {
                    _mUploadMessage = uploadMsg;
                    ((UXInnerBrowser)_context).mUploadMessage = uploadMsg;
                    Intent i = new Intent(Intent.ActionGetContent);
                    i.AddCategory(Intent.CategoryOpenable);
                    i.SetType("image/*");
                    Activity activity = (Activity)_context;
                    activity.StartActivityForResult(Intent.CreateChooser(i, "File Chooser"), FILECHOOSER_RESULTCODE);
                }
                catch (Exception ex)
                {

                }
            }

            /// <summary>
            /// Puts each received page title into the header. The placeholder set first is replaced
            /// on the next line.
            /// </summary>
            public override void OnReceivedTitle(WebView view, string title)
            {
                try
                {
                    _titleText.SetText("title", TextView.BufferType.Normal);
                    _titleText.Text = title;
                    base.OnReceivedTitle(view, title);
                }
                catch (Exception ex)
                {

                }
            }
        }

        /// <summary>
        /// Shows and hides the progress bar, runs the one-shot scripts, and decides how each
        /// navigation URL is handled.
        /// </summary>
        private class CustWebViewClient : WebViewClient
        {
            Context _context;
            ProgressBar _loading = null;
            IUXWebClientListener clientListener;

            private HtmlCallNativeMethor HCNM;
            string mJsBeforeLoad = "";
            string mJsAfterLoaded = "";

            /// <summary>
            /// clientListener is optional. With null, the loading callbacks are simply not sent.
            /// </summary>
            public CustWebViewClient(Context context, ProgressBar loading, HtmlCallNativeMethor hcnm, string jsBeforeLoad, string jsAfterLoaded, IUXWebClientListener clientListener = null)
            {
                _context = context;
                _loading = loading;
                this.clientListener = clientListener;

                HCNM = hcnm;
                mJsBeforeLoad = jsBeforeLoad;
                mJsAfterLoaded = jsAfterLoaded;
            }

            /// <summary>
            /// Only logs. The history update is not otherwise handled here.
            /// </summary>
            public override void DoUpdateVisitedHistory(WebView view, string url, bool isReload)
            {
                Android.Util.Log.Debug("brower", "DoUpdateVisitedHistory");
            }

            public override void OnFormResubmission(WebView view, Message dontResend, Message resend)
            {
                Android.Util.Log.Debug("brower", "OnFormResubmission");
            }

            /// <summary>
            /// Shows the progress bar and notifies the listener. The before-load script is set to
            /// null after its first use, so it runs on the first page start only.
            /// </summary>
            public override void OnPageStarted(WebView view, String url, Bitmap favicon)
            {
                try
                {
                    _loading.Visibility = Android.Views.ViewStates.Visible;
                    if (clientListener != null)
                        clientListener.StartLoading();

                    if (!string.IsNullOrEmpty(mJsBeforeLoad))
                    {
                        view.LoadUrl(mJsBeforeLoad);
                        mJsBeforeLoad = null;
                    }
                }
                catch (System.Exception ex)
                {

                }
            }

            /// <summary>
            /// Hides the progress bar and lets the listener update the home button. The after-load
            /// script likewise runs once, on the first finished page.
            /// </summary>
            public override void OnPageFinished(WebView view, string url)
            {
                try
                {
                    _loading.Visibility = Android.Views.ViewStates.Gone;
                    if (clientListener != null)
                        clientListener.LoadFinished();
                    if (!string.IsNullOrEmpty(mJsAfterLoaded))
                    {
                        view.LoadUrl(mJsAfterLoaded);
                        mJsAfterLoaded = null;
                    }
                }
                catch (System.Exception ex)
                {

                }
            }

            public override bool ShouldOverrideUrlLoading(WebView view, String url)
            {
                try
                {
                    //凡是打开网页、加载、转跳都打印出来；作为日志。方便遇到问题时参考分析。
                    JG.AppCore.Util.ReportMsg("【LoadURL】{0}" ,url);
                    if (url.IndexOf("tel:") < 0)
                    {
                        System.String substr = url.Substring(url.Length - 4).ToLower();
                        int searchIndex = url.IndexOf("selvadex://");
                        if (substr.Equals(".apk"))
                        {
                            CommonUtils.DownLoadAPK(_context, url);
                        }
                        else if (searchIndex >= 0)
                        {
                            if (url.ToLower().StartsWith("selvadex://") || url.ToLower().StartsWith("http") && url.ToLower().Contains("selvadex://"))
                            {
                                int schemeIndex = url.ToLower().IndexOf("selvadex://");
                                string command = url.Substring(schemeIndex + "selvadex://".Length);
                                command = Java.Net.URLDecoder.Decode(command);
                                url = "selvadex://" + command;
                            }

                            // The URL is loaded in the view only when HCNM reports true for the
                            // command.
                            if (HCNM.ProcessCommand(url))
                            {
                                view.LoadUrl(url);
                            }
                        }
                        else
                        {
                            view.LoadUrl(url);
                        }
                    }
                    else
                    {
                        Intent intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(url));
                        _context.StartActivity(intent);
                    }
                }
                catch (System.Exception ex)
                { }

                return true;
            }

            /// <summary>
            /// Handles a failed URL that contains '#'. The part before the first '#' is loaded,
            /// then after a 400 ms pause the view steps back twice in its history. Errors on URLs
            /// without '#' are ignored.
            /// </summary>
            public override void OnReceivedError(WebView view, ClientError errorCode, string description, string failingUrl)
            {
                try
                {
                    //jsbridge://returnValue/?p=rowsEx=95;xx=45#
                    if (failingUrl.Contains("#"))
                    {
                        Android.Util.Log.Debug("erik", "failingurl = " + failingUrl);
                        // For "a#b" the split gives ["a", "b"], and only "a" is loaded.
                        string[] urls = failingUrl.Split('#');
                        view.LoadUrl(urls[0]);
                        try
                        {
                            System.Threading.Thread.Sleep(400);
                        }
                        catch (System.Exception ex)
                        {

                        }
                        view.GoBack();
                        view.GoBack();
                    }
                }
                catch (System.Exception ex)
                { }
            }
        }

        /// <summary>
        /// 加载webview视图管理事件
        /// </summary>
        private class CustWebViewDownloadListener : Java.Lang.Object, IDownloadListener
        {
            Context _context;
            public CustWebViewDownloadListener(Context context)
            {
                _context = context;
            }

            /// <summary>
            /// Every download is handed to whichever app handles ACTION_VIEW for the URL. The user
            /// agent, MIME type and length are not used.
            /// </summary>
            public void OnDownloadStart(String url, String userAgent, String contentDisposition, String mimetype, long contentLength)
            {
                Android.Net.Uri uri = Android.Net.Uri.Parse(url);
                Intent intent = new Intent(Intent.ActionView, uri);
                _context.StartActivity(intent);
            }
        }

        #endregion




        #region JavaScript native common

        /// <summary>
        /// js调用android接口
        /// </summary>
        public sealed class JavaScriptInterfaces : Java.Lang.Object
        {
            BottomDialogUtil popUtil;
            ConnerTextAdapter adapter;

            public Context _context;
            public Android.Net.Uri cameraUri; //GoTakeUploadTempPhoto使用
            private Java.IO.File cameraFile;
            public JavaScriptInterfaces(Context context)
            {
                _context = context;
            }

            private string callBackJS;

            /// <summary>
            /// The one method exposed to page script, called as insight.ShareWebPageContent(...).
            /// _context is the activity passed in InitData, so the cast succeeds and ShareContent
            /// moves the work onto the UI thread.
            /// </summary>
            [Export]
            [JavascriptInterface]
            public void ShareWebPageContent(Java.Lang.String str)
            {
                (_context as UXInnerBrowser).ShareContent(str.ToString());
            }
        }

        #endregion

        #region MyRegion

        /// <summary>
        /// Every close path, including BackHandle and the close button, goes through here, so each
        /// one plays the slide animation.
        /// </summary>
        public override void Finish()
        {
            base.Finish();
            OverridePendingTransition(Resource.Animation.slide_left_in, Resource.Animation.slide_left_out);
        }

        /// <summary>
        /// 清除缓存
        /// </summary>
        public void clearCookies()
        {
            // The sync manager is created before cookies are touched. Session cookies are removed,
            // then all cookies, and Sync persists the cleared store.
            CookieSyncManager syncManager = CookieSyncManager.CreateInstance(webView.Context);
            CookieManager cm = CookieManager.Instance;
            cm.AcceptCookie();
            cm.RemoveSessionCookie();
            String currentUrl = webView.Url;
            String requestUrl = cm.GetCookie(currentUrl);

            cm.RemoveAllCookie();
            syncManager.Sync();
            requestUrl = cm.GetCookie(currentUrl);
        }

        /// <summary>
        /// 清理web view缓存当中的数据库
        /// </summary>
        public void clearWebViewCache()
        {
            //删除webview.db,webviewCache.db
            try
            {
                // Deletes the WebView's database files, logging any failure and continuing with
                // the directory.
                this.DeleteDatabase("webview.db");
                this.DeleteDatabase("webviewCache.db");
            }
            catch (Exception e)
            {
                Log.Info(TAG, "error:" + e.ToString());
            }

            // The Chromium cache folder lives under the app's cache directory. deleteFile removes
            // it recursively.
            File webviewCacheDir = new File(this.CacheDir.AbsolutePath + "/webviewCacheChromium");
            Log.Info(TAG, "webviewCacheDir path=" + webviewCacheDir.AbsolutePath);

            //删除webview 缓存目录
            if (webviewCacheDir.Exists())
            {
                this.deleteFile(webviewCacheDir);
            }
        }
        #endregion
        /// <summary>
        /// Listener callback from OnPageFinished. The home button is shown once there is history to
        /// go back to, and nothing here hides it again.
        /// </summary>
        public void LoadFinished()
        {
            try
            {
                if (webView.CanGoBack())
                {
                    homeBtn.Visibility = Android.Views.ViewStates.Visible;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Empty listener members. OnPageStarted calls StartLoading, which does nothing in this
        /// class.
        /// </summary>
        public void StartLoading()
        {
        }

        public void BeforeLoading()
        {
        }

        public void Loading()
        {
        }
    }


}
