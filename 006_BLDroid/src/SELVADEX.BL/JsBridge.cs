/*
 * Holds one call from web page script to native code: a method name, a callback name with its JSON
 * argument, and named string parameters. Parameters are stored under upper-cased keys, so
 * AddParams and GetParams match keys regardless of case. The typed getters read through GetParams
 * and turn missing or unparsable values into 0 or false. AppWebViewParams is a plain set of values
 * posted to the web view.
 */
using System;
using System.Collections.Generic;

namespace SELVADEX.BL
{
    #region 调用原生接口的方法类

    /// <summary>
    /// WebVeiw和Js交互类
    /// </summary>
    public class WebViewJsBridge
    {
        /// <summary>
        /// Created on the first AddParams or GetParams call; keys are upper-cased and stored values
        /// are never null.
        /// </summary>
        private Dictionary<string, string> Params;
        /// <summary>
        /// 方法名
        /// </summary>
        public string Method { get; set; }

        /// <summary>
        /// JS方法的回调方法
        /// </summary>
        public string CallBack { get; set; }

        /// <summary>
        /// JS回调方法的JSON串实参
        /// </summary>
        public string CallBackJsonValue { get; set; }

        /// <summary>
        /// 添加参数
        /// </summary>
        /// <param name="dkey"></param>
        /// <param name="value"></param>
        public void AddParams(string dkey, string value)
        {
            if (Params == null)
                Params = new Dictionary<string, string>();
            // A null or empty key is ignored, a repeated key overwrites the earlier value, and a
            // null value is stored as an empty string.
            if (!string.IsNullOrEmpty(dkey))
            {
                dkey = dkey.ToUpper();
                if (Params.ContainsKey(dkey))
                    Params[dkey] = value ?? "";
                else
                    Params.Add(dkey, value ?? "");
            }
        }

        /// <summary>
        /// 获取参数
        /// </summary>
        /// <param name="dkey"></param>
        /// <returns></returns>
        public string GetParams(string dkey)
        {
            if (Params == null)
                Params = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(dkey))
            {
                dkey = dkey.ToUpper();
                if (Params.ContainsKey(dkey))
                    return Params[dkey];
                else
                    return "";
            }
            // A missing key and an empty key both give an empty string, never null.
            return "";
        }

        /// <summary>
        /// 获取参数
        /// </summary>
        /// <param name="dkey"></param>
        /// <returns></returns>
        public int GetParamsInt(string dkey)
        {
            var ret = GetParams(dkey);
            int i = 0;
            if (!string.IsNullOrEmpty(ret))
            {
                
                int.TryParse(ret, out i);
            }
            return i;
        }

        /// <summary>
        /// 获取参数
        /// </summary>
        /// <param name="dkey"></param>
        /// <returns></returns>
        public long GetParamsLong(string dkey)
        {
            var ret = GetParams(dkey);
            long i = 0;
            // TryParse leaves 0 on failure, so "abc", "" and an overflowing "99999999999999999999"
            // all give 0.
            long.TryParse(ret, out i);
            return i;
        }

        /// <summary>
        /// 获取参数
        /// </summary>
        /// <param name="dkey"></param>
        /// <returns></returns>
        public bool GetParamsBool(string dkey)
        {
            var ret = GetParams(dkey).ToUpper();
            // Only "true" in any letter case, or "1", counts as true; "yes" or "2" give false.
            if (ret == "TRUE" || ret == "1")
                return true;
            return false;
        }
    }
    #endregion

    #region 传入H5的参数类型

    /// <summary>
    /// POST到WebView浏览器时传入的参数列表
    /// </summary>
    public class AppWebViewParams
    {
        public string AppName { get; set; }

        public string AppEName { get; set; }

        public string AccessToken { get; set; }

        public long UserID { get; set; }

        public string UserCode { get; set; }

        public string CurAppVer { get; set; }

        public string AppEnv { get; set; }

        public DeviceType DevType { get; set; }
    }

    #endregion
}
