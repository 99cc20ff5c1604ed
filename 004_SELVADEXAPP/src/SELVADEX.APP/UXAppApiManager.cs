/*
 * Handles a JavaScript bridge call from the in-app browser. Init looks up a WebViewJsBridge for
 * the api string. If the bridge has both a callback and a value, Init runs the named JavaScript
 * function with a JSON value. Otherwise it runs a native action chosen by Method. The callback
 * name must match an identifier pattern, and the value is escaped before being placed in a
 * single-quoted script literal. The native actions open a private chat with a user id, or run a QR
 * scan and handle its result.
 */
using System;
using System.Text.RegularExpressions;
using Android.Content;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    public class UXAppApiManager
    {
        private Context context;
        private WebViewJsBridge jsMethod;

        private UXAppApiManager(Context context)
        {
            this.context = context;
        }

        /// <summary>
        /// Returns a new instance on every call; nothing is shared between calls.
        /// </summary>
        public static UXAppApiManager Instacne(Context context)
        {
            return new UXAppApiManager(context);
        }

        public async void Init(string api)
        {
            jsMethod = WebViewBL.GetInstance().GetJsMethod(api);
            // A callback with a value takes priority. The Method switch runs only when either one
            // is empty.
            if (!string.IsNullOrEmpty(jsMethod.CallBack) && !string.IsNullOrEmpty(jsMethod.CallBackJsonValue))
            {
                if (!IsCallbackName(jsMethod.CallBack))
                {
                    return;
                }
                // The script runs in a new WebView created here, not in the page that made the
                // call.
                var webView = new Android.Webkit.WebView(context);
                // Backslashes are escaped first, so the backslashes added by the later
                // replacements are not doubled. For example, it's becomes it\'s and a line break
                // becomes \n.
                var jsValue = jsMethod.CallBackJsonValue.Replace("\\", "\\\\").Replace("'", "\\'")
                    .Replace("\r", "\\r").Replace("\n", "\\n")
                    .Replace("\u2028", "\\u2028").Replace("\u2029", "\\u2029");
                webView.LoadUrl("javascript:" + jsMethod.CallBack + "('" + jsValue + "')");
                return;
            }

            // Methods that are not listed fall through the switch and do nothing.
            switch (jsMethod.Method.ToUpper())
            {
                case "PM":
                    StartPMActivity(jsMethod.GetParams("userID"), jsMethod.GetParams("msg"));
                    break;
                case "GETQRCODE":
                    var result = await new ZXingHandler().RunToZXing(context);
                    await ZXingHandler.HandleResult(context, result, true);
                    break;
            }
        }

        private static bool IsCallbackName(string name)
        {
            // Accepts dotted identifiers such as app.cb_1 or $done. Rejects any name with
            // parentheses, spaces, quotes or a leading digit.
            return Regex.IsMatch(name, @"^[A-Za-z_$][A-Za-z0-9_$]*(\.[A-Za-z_$][A-Za-z0-9_$]*)*$");
        }

        /// <summary>
        /// 启动私聊窗口
        /// </summary>
        public void StartPMActivity(string userid, string msg)
        {
            try
            {
                // A missing or non-numeric userID makes long.Parse throw. The exception message is
                // then shown as a toast.
                IntentUtil.RunPMActivity(context, msg, long.Parse(userid), PMEntryType.EntryByInnerBrowser);
            }
            catch (Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(context).ShowTextToast(JG.AppCore.ExceptionUtil.GetExceptionMsg(ex));

            }
        }
    }
}
