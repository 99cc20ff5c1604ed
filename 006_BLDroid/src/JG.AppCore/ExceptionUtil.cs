using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace JG.AppCore
{
    /// <summary>
    /// 异常的提示信息
    /// </summary>
    public static class ExceptionUtil
    {
        /// <summary>
        /// 给用户看的异常信息：业务异常取其消息，网络异常说网络不通
        /// </summary>
        public static string GetExceptionMsg(this Exception ex)
        {
            if (ex is AggregateException && ex.InnerException != null)
                ex = ex.InnerException;
            if (ex is HttpRequestException || ex is TaskCanceledException)
                return "网络连接失败，请检查网络";
            return ex.Message;
        }
    }

    /// <summary>
    /// 日志
    /// </summary>
    public static class LogUtility
    {
        public static void SaveLog(string msg, string category)
        {
            Util.ReportMsg("[" + category + "] " + msg);
        }
    }
}
