/*
 * Handles commands that a web page sends to native code through a URL, and answers the page by
 * loading "javascript:" URLs into the same WebView. ProcessCommand parses the URL into the
 * jsMethod field and sends it on to actions such as messaging, sharing, WebView navigation and
 * cookie clearing, photo capture and location. That field is shared state: later callbacks
 * (CallBackAfterProcessJsCommond, GetGPS, the location event handler, the photo chooser) all
 * answer with whatever callback the most recent command carried. The location count and the photo
 * callback are static, so every instance shares them.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Java.IO;
using Android.Provider;
using SELVADEX.BL;
using BasedComs.Droid.ToolTips;
using JG.AppCore;
namespace SELVADEX.APP
{
    public class HtmlCallNativeMethor
    {
        private Context _context;
        private BottomDialogUtil popUtil;
        private ConnerTextAdapter adapter;
        public Android.Net.Uri cameraUri;
        private Java.IO.File cameraFile;
        private WebView _webview;
        /// <summary>
        /// Photo callback name saved by GetPhoto; because it is static, the latest chooser request
        /// from any instance overwrites it.
        /// </summary>
        public static String _callBack = "";
        /// <summary>
        /// Raised by GetGPS and reset by Browser_OnLocationSuccessed, so a location event answers
        /// the page only after GetGPS has asked for a location.
        /// </summary>
        public static int requestLocationCnt = 0;
        public SELVADEX.BL.WebViewJsBridge jsMethod;
        public BrowerModel _BrowerModel;
        public HtmlCallNativeMethor(Context context, WebView webview, BrowerModel browerModel)
        {
            _context = context;
            _webview = webview;
            _BrowerModel = browerModel;
        }
        /// <summary>
        /// Returns false when the command was handled here and true for an unknown method, which
        /// leaves the URL to the caller.
        /// </summary>
        public bool ProcessCommand(string url)
        {
            jsMethod = WebViewBL.GetInstance().GetJsMethod(url);

            // A command that already carries both a callback and its value is answered at once and
            // not dispatched; for example, CallBack "onDone" with value "{}" loads
            // javascript:onDone('{}').
            if (!String.IsNullOrEmpty(jsMethod.CallBack) && !String.IsNullOrEmpty(jsMethod.CallBackJsonValue))
            {
                _webview.LoadUrl("javascript:" + jsMethod.CallBack + "('" + jsMethod.CallBackJsonValue + "')");
                return false;
            }

            switch (jsMethod.Method.ToUpper())
            {
                case "PM":
                    pm(jsMethod.GetParams("userID"), jsMethod.GetParams("msg"), jsMethod.GetParamsLong("pmSceneID"));
                    break;
                case "GETPHOTO":
                    SendPhoto(jsMethod.GetParams("action"));
                    break;
                case "FORWARD":
                    Forward(ForwardSourceType.H5,jsMethod);
                    break;
                case "WEBVIEW":
                    webviewAction(jsMethod);
                    break;
                case "GETGPS":
                    // GPS runs on a separate Java thread, so GetGPS must post its WebView calls
                    // back to the WebView.
                    Java.Lang.Thread thread = new Java.Lang.Thread(GetGPS);
                    thread.Start();
                    break;
                case "GETQRCODE":
                    UXAppApiManager.Instacne(_context).Init(url);
                    break;
                default:
                    return true;
            }
            return false;
        }
        public void CallBackAfterProcessJsCommond()
        {
            // A missing value is sent as an empty string, so the page still receives a call like
            // cb('').
            if (!String.IsNullOrEmpty(jsMethod.CallBack))
            {
                _webview.LoadUrl("javascript:" + jsMethod.CallBack + "('" + (jsMethod.CallBackJsonValue ?? "") + "')");
            }
        }
        public void Browser_OnLocationSuccessed(Object sender, EventArgs e)
        {
            // Ignores location events that GetGPS did not ask for, and clears the count so one
            // request gets one answer.
            if (requestLocationCnt > 0)
                requestLocationCnt = 0;
            else
                return;
            Activity _activity = (Activity)_context;
            // WebView scripts must load on the UI thread, so the reply is built inside
            // RunOnUiThread.
            _activity.RunOnUiThread(() =>
            {
                try
                {
                    UserLocation _locate = new UserLocation();

                    _locate.Latitude = Convert.ToDouble((UserBL.GetInstance().GetUserSetting("Latitude") ?? "0"));
                    _locate.Longitude = Convert.ToDouble((UserBL.GetInstance().GetUserSetting("Longitude") ?? "0"));
                    jsMethod.CallBackJsonValue = JsonHelper.GetJson<SELVADEX.BL.UserLocation>(_locate);
                    CallBackAfterProcessJsCommond();
                }
                catch (Exception err)
                {
                    Util.ReportMsg(err.Message);
                }
            });
        }
        /// <summary>
        /// Keeps only values, in order, and drops the keys: "a=1&amp;b=2" gives ["1","2"], "a="
        /// gives "", and an item with no '=' has IndexOf -1, so the whole item is kept.
        /// </summary>
        public List<string> paraSplit(string StrPara)
        {
            List<string> lstString = new List<string>();

            string[] para = StrPara.Split('&');
            foreach (string str in para)
            {
                int i = str.IndexOf("=");
                string tepstr = str.Substring(i + 1, str.Length - (i + 1));
                lstString.Add(tepstr);
            }

            return lstString;
        }

        /// <summary>
        /// Cuts off the query, then takes everything after the first colon:
        /// "app:getphoto?action=camera" gives "getphoto", and a string without a colon comes back
        /// unchanged.
        /// </summary>
        public string getMethorName(string StrURL)
        {
            int j = StrURL.IndexOf("?");
            string tepstr = j >= 0 ? StrURL.Substring(0, j) : StrURL;
            int i = tepstr.IndexOf(":");
            if (i >= 0)
            {
                return tepstr.Substring(i + 1, tepstr.Length - (i + 1));
            }
            return tepstr;
        }


        public void pm(string userid, string msg,long pmSceneID=0)
        {
            try
            {
                // A user id that is not a number throws in long.Parse, and the toast below shows
                // the exception text.
                IntentUtil.RunPMActivity(_context, msg, long.Parse(userid.ToString()), PMEntryType.EntryByInnerBrowser, pmSceneID);
            }
            catch (Exception err)
            {
                Toast.MakeText(_context, err.ToString(), ToastLength.Short).Show();
            }
        }


        public void Forward(ForwardSourceType sourceType, WebViewJsBridge jsMethod)
        {
            try
            {
                var content = jsMethod.GetParams("content");
                var contentCallMethod = jsMethod.GetParams("contentjscall");
                var hasParams = false;

                // A "content" parameter opens a share dialog built from that value, and only this
                // branch triggers the callback at the end.
                if (!string.IsNullOrEmpty(content))
                {
                    var shareUtil = new ShareUtil(_context, sourceType);
                    shareUtil.content = ContentBL.GetContentFromBase(content);
                    shareUtil.CreateDialog();
                    shareUtil.ShowDialog();

                    hasParams = true;
                }

                if (!string.IsNullOrEmpty(contentCallMethod))
                {
                    var m = contentCallMethod;
                    // A bare function name becomes a call, so "getShare" turns into "getShare()"
                    // before it goes to ShareClick; if the context is not a UXInnerBrowser, the
                    // cast throws and the error is shown in a toast.
                    if (!m.EndsWith(")"))
                        m = m + "()";
                    ((UXInnerBrowser)_context).ShareClick(m);
                }
                if (hasParams)
                {
                    CallBackAfterProcessJsCommond();
                }

            }
            catch (Exception err)
            {
                Toast.MakeText(_context, err.ToString(), ToastLength.Short).Show();
            }
        }
        public void webviewAction(WebViewJsBridge jsMethod)
        {
            switch (jsMethod.GetParams("action").ToUpper())
            {
                case "FORWARD":
                    // Asks the page for its own share content; if that script throws in the page,
                    // the current URL is shared in its place.
                    _webview.LoadUrl("javascript:try{insight.ShareWebPageContent(uxShare.GetWebPageContent());}catch(e){insight.ShareWebPageContent('" + _webview.Url + "');}");
                    break;
                case "COPYLINK":
                    CommonUtils.CopyToClipboard(_context, _webview.Url);
                    MsgToast.ShowToast(_context, "已复制", ToastLength.Short);
                    break;
                case "CLEARCACHE":
                    // Session cookies are removed first, then all cookies, and Sync pushes the
                    // change to storage before the cache is cleared; passing true also clears disk
                    // files.
                    var syncManager = CookieSyncManager.CreateInstance(_webview.Context);
                    var cookieManager = CookieManager.Instance;

                    cookieManager.AcceptCookie();
                    cookieManager.RemoveSessionCookie();

                    var url = _webview.Url;
                    var a = cookieManager.GetCookie(url);
                    cookieManager.RemoveAllCookie();
                    syncManager.Sync();
                    var cky = cookieManager.GetCookie(url);
                    _webview.ClearCache(true);
                    break;
                case "BACK":
                    if (_webview.CanGoBack())
                    {
                        _webview.GoBack();
                    }
                    break;
                case "AHEAD":
                    if (_webview.CanGoForward())
                    {
                        _webview.GoForward();
                    }
                    break;
                case "REFRESH":
                    _webview.Reload();
                    break;
                case "SETMENU":
                    var v = jsMethod.GetParamsInt("level");
                    break;
                case "SETTITLE":
                    var t = jsMethod.GetParams("title");
                    _BrowerModel.SetTitle(t);
                    break;
                default:
                    break;
            }
        }
        public void SendPhoto(string type)
        {
            // Only "photo" and "camera" start an activity directly; any other value opens the
            // chooser dialog with the current callback.
            if (type == "photo")
            {
                IntentUtil.RunToAlbums(_context, 101);
            }
            else if (type == "camera")
            {

                // The file name uses the current time to the second, inside the cache path; a null
                // file ends the request without starting the camera.
                cameraFile = IntentUtil.CreateUri(_context, Util.CachePath, DateTime.Now.ToString("yyyyMMddHHmmss") + ".jpg");
                if (cameraFile == null)
                {
                    return;
                }
                // The file URI stays in the public cameraUri field after this method returns.
                cameraUri = Android.Net.Uri.FromFile(cameraFile);

                IntentUtil.RunToTakePhoto(_context, cameraUri, 100);
            }
            else
            {
                GetPhoto("", jsMethod.CallBack);
            }
        }

        /// <summary>
        /// 仅当网页信息从web-browser时处理
        /// </summary>
        WebPageContent GetWebPageFromWebBrowser(string strContent)
        {
            WebPageContent wp = null;
            try
            {
                if (!string.IsNullOrEmpty(strContent))
                {
                    wp = JsonHelper.ParseFromJson<WebPageContent>(strContent);
                }

                // A result missing its title or thumbnail image counts as no page content, and so
                // does any parse exception.
                if (wp != null)
                {
                    if (string.IsNullOrEmpty(wp.Title) || string.IsNullOrEmpty(wp.ThumbImg))
                        wp = null;
                }
            }
            catch { wp = null; }

            return wp;
        }

        public void GetPhoto(string type, string callBack)
        {
            try
            {
                _callBack = callBack;
                popUtil = new BottomDialogUtil(_context);
                adapter = new ConnerTextAdapter(_context, new string[] { "拍照", "相册" });

                popUtil.List.Adapter = adapter;

                // The handler is attached to a new dialog object on each call, so earlier dialogs
                // keep their own handlers.
                popUtil.List.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(List_ItemClick);
                popUtil.ShowDialog();
            }
            catch (Exception err)
            {
                Toast.MakeText(_context, err.ToString(), ToastLength.Short).Show();

            }
        }
        void List_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // The choice is found by the label at the clicked position, so the case labels
                // must match the strings given to the adapter in GetPhoto.
                switch (adapter.DataList[e.Position])
                {
                    case "拍照":
                        cameraFile = IntentUtil.CreateUri(_context, Util.CachePath, DateTime.Now.ToString("yyyyMMddHHmmss") + ".jpg");

                        if (cameraFile == null)
                        {
                            // Returning here still runs the finally block, so the dialog closes
                            // even when no file could be created.
                            return;
                        }
                        cameraUri = Android.Net.Uri.FromFile(cameraFile);

                        // Camera and album use the same request codes as SendPhoto, 100 and 101.
                        IntentUtil.RunToTakePhoto(_context, cameraUri, 100);
                        break;
                    case "相册":
                        IntentUtil.RunToAlbums(_context, 101);
                        break;
                }

            }
            catch (Exception err)
            {
                Toast.MakeText(_context, err.ToString(), ToastLength.Short).Show();
            }
            finally
            {
                popUtil.HideDialog();
            }
        }

        public void GetGPS()
        {
            try
            {
                // The count is raised before the request, so the location event that follows
                // passes the check in Browser_OnLocationSuccessed.
                requestLocationCnt++;
                UXApp.GetApp().SendBDLocationRequest();
                var location = new UserLocation();
                var latitude = SELVADEX.BL.UserBL.GetInstance().GetUserSetting("Latitude")??"0";
                var longitude = SELVADEX.BL.UserBL.GetInstance().GetUserSetting("Longitude")??"0";
                location.Latitude = string.IsNullOrEmpty(latitude) ? 0 : double.Parse(latitude);
                location.Longitude = string.IsNullOrEmpty(longitude) ? 0 : double.Parse(longitude);
                location.Description = SELVADEX.BL.UserBL.GetInstance().GetUserSetting("LocationAddr") ?? "";
                // Sends the stored setting strings as they are, longitude first: settings "116.4"
                // and "39.9" give cb('116.4','39.9'). The page may get a second answer, in JSON,
                // when the location event fires.
                var script = "javascript:" + jsMethod.CallBack + "('" + longitude + "','" + latitude + "')";
                _webview.Post(() => _webview.LoadUrl(script));
            }
            catch (Exception err)
            {
                var errText = err.ToString();
                _webview.Post(() => Toast.MakeText(_context, errText, ToastLength.Short).Show());
                var location = new UserLocation();
                location.Latitude = 0;
                location.Longitude = 0;
                location.Description = "";

                // After any error the page still gets a reply, with both coordinates as 0.
                var fallback = "javascript:" + jsMethod.CallBack + "('" + location.Longitude + "','" + location.Latitude + "')";
                _webview.Post(() => _webview.LoadUrl(fallback));
            }
        }
    }
}
