using System;

namespace SELVADEX.BL
{
    /// <summary>
    /// 网页、二维码调用原生功能的链接：selvadex://方法名?参数=值&amp;callback=JS回调方法
    /// </summary>
    public class WebViewBL : BLBase
    {
        public const string Scheme = "selvadex://";

        private static WebViewBL mWebViewBL;

        public static WebViewBL GetInstance()
        {
            if (mWebViewBL == null)
            {
                mWebViewBL = new WebViewBL();
            }
            return mWebViewBL;
        }

        /// <summary>
        /// 解析链接为方法名、参数与回调
        /// </summary>
        public WebViewJsBridge GetJsMethod(string url)
        {
            var jsMethod = new WebViewJsBridge();
            string command = url ?? "";
            if (command.StartsWith(Scheme, StringComparison.OrdinalIgnoreCase))
            {
                command = command.Substring(Scheme.Length);
            }
            int queryIndex = command.IndexOf('?');
            jsMethod.Method = (queryIndex < 0 ? command : command.Substring(0, queryIndex)).TrimEnd('/');
            if (queryIndex >= 0)
            {
                foreach (var pair in command.Substring(queryIndex + 1).Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int eqIndex = pair.IndexOf('=');
                    string key = Uri.UnescapeDataString(eqIndex < 0 ? pair : pair.Substring(0, eqIndex));
                    string value = eqIndex < 0 ? "" : Uri.UnescapeDataString(pair.Substring(eqIndex + 1).Replace('+', ' '));
                    jsMethod.AddParams(key, value);
                }
            }
            jsMethod.CallBack = jsMethod.GetParams("callback");
            return jsMethod;
        }
    }
}
