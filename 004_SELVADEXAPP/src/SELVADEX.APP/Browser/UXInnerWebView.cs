/*
 * Activity that shows one full-screen WebView with JavaScript enabled and loads the URL passed in
 * the intent extra "HomeUrlKey". While the page has history, the Back key goes back a page instead
 * of leaving. OnCreate builds the view, sets it as the content, then attaches the client and loads
 * the page. Any exception during that sequence shows a dialog whose only action finishes the
 * activity.
 */
namespace SELVADEX.APP
{
    using System;
    using Android.App;
    using Android.Content;
    using Android.OS;
    using Android.Runtime;
    using Android.Views;
    using Android.Widget;


    using Android.Webkit;
    using Android.Content.PM;
    using BasedComs.Droid.ToolTips;

    //InnerBrowser
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Label = "InnerBrowser")]
    public class UXInnerWebView : BaseActivity
    {
        private WebView webView;
        private string homeUrl;
        private UXWebViewClient webClient;
        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);
                CreateWebView();
                // The WebView must exist before it can become the content view; InitData comes
                // last so the client is attached before LoadUrl runs.
                SetContentView(webView);
                InitData();
            }
            catch (Exception)
            {
                new MyAltertDialogBuilder(this).ShowNoCancel("初始化错误!", Finish);
            }
        }

        private void CreateWebView()
        {
            webView = new WebView(this);
            webView.LayoutParameters = new ViewGroup.LayoutParams(
													ViewGroup.LayoutParams.FillParent,
													ViewGroup.LayoutParams.FillParent);
            webView.Settings.JavaScriptEnabled = true; //设置支持javascript脚本
        }

        private void InitData()
        {
            webClient = new UXWebViewClient(this,webView);//增加版本兼容内置浏览器
            webView.SetWebViewClient(webClient);
            homeUrl = Intent.GetStringExtra("HomeUrlKey");
            // A missing or empty extra leaves the WebView blank, with nothing loaded.
            if (!string.IsNullOrEmpty(homeUrl))
            { webView.LoadUrl(homeUrl); }
        }

        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {//处理按下任意键
            try
            {//监视浏览器的返回键
                // Returning true consumes Back while history exists; once CanGoBack is false, the
                // key falls through to the base handler.
                if (keyCode == Keycode.Back && webView.CanGoBack())
                {
                    webView.GoBack();
                    return true;
                }
            }
            catch (Exception)
            {
                new MyAltertDialogBuilder(this).ShowNoCancel("初始化错误!", Finish);
            }
            return base.OnKeyDown(keyCode, e); ;

        }
    }
}
