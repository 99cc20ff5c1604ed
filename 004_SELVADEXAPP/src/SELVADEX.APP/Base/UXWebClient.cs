/*
 * Web view helpers: UXChromeClient adds nothing to WebChromeClient, while UXWebViewClient takes
 * over link navigation. URLs ending in .apk go to a download helper, and every other non-empty URL
 * is loaded into the WebView given at construction. An optional listener, set through
 * SetClientListener, is told before each overridden load and when a page starts and finishes; with
 * no listener these notifications are skipped.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Webkit;
using BasedComs.Droid;
using BasedComs.Droid.ToolTips;

namespace SELVADEX.APP
{
    public class UXChromeClient : WebChromeClient
    {
        public UXChromeClient()
            : base()
        {
        }
        
    }

    public class UXWebViewClient : WebViewClient
    {
        private WebView webView;
        private Context context;
        private IUXWebClientListener clientListener;
        public UXWebViewClient(Context context, WebView webView)
            : base()
        {
            this.context = context;
            this.webView = webView;
        }

        public void SetClientListener(IUXWebClientListener clientListener)
        {
            this.clientListener = clientListener;
        }

        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            try
            {
                if (clientListener != null)
                {
                    clientListener.BeforeLoading();
                }

                if (!string.IsNullOrEmpty(url))
                {
                    // Compares the last four characters case-insensitively, so "file.APK" yields
                    // ".apk" and takes the download branch.
                    var lower = url.Substring(url.Length - 4).ToLower();
                    if (lower.Equals(".apk"))
                    {
                        CommonUtils.DownLoadAPK(context, url);
                    }
                    else
                    {

                        //Android里面的WebView监听是使用ShouldOverrideUrlLoading方法
                        //需要return true,否则OnPageStarted,OnPageFinished无法被调用
                        webView.LoadUrl(url);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are shown to the user as an info toast and are not rethrown to the
                // WebView.
                MsgToast.Builder(context).ShowIconToast(JG.AppCore.ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
            // Returning true tells the WebView that this client handled the navigation, so the
            // LoadUrl or download above is the only action taken for it.
            return true;
        }

        public override void OnPageFinished(WebView view, string url)
        {
            base.OnPageFinished(view, url);
            if (clientListener == null) return;

            clientListener.LoadFinished();
        }

        public override void OnPageStarted(WebView view, string url, Bitmap favicon)
        {
            base.OnPageStarted(view, url, favicon);
            if (clientListener == null) return;

            clientListener.StartLoading();
        }
    }
}
