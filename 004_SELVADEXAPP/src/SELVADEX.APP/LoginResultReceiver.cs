/*
 * Turns login-result broadcasts into Handler messages: success is sent with what 1, and failure
 * with what 2 plus the failure text, so the owning component can react on the handler's thread.
 */
using Android.App;
using Android.Content;
using Android.OS;
using System;
using JG.AppCore;
using BasedComs.Droid.ToolTips;

namespace SELVADEX.APP
{
    #region 登录状态广播接收

    /// <summary>
    /// 登录状态广播接收
    /// </summary>
    [BroadcastReceiver]
    public class LoginResultReceiver : BroadcastReceiver
    {

        public const string UxActionLoginSuccessed = "selvadex.action.login.successed";

        public const string UxActionLoginFailed = "selvadex.action.login.failed";

        /// <summary>
        /// Extra key the sender must use to attach the failure text to a failed-login broadcast.
        /// </summary>
        public const string FailedContentKey = "FailedContentKey";

        Handler handler;

        /// <summary>
        /// With this constructor the handler stays null, so matching broadcasts are received but
        /// ignored.
        /// </summary>
        public LoginResultReceiver() : base() { }

        public LoginResultReceiver(Handler handler)
            : base()
        {
            this.handler = handler;
        }

        /// <summary>
        /// 接收消息
        /// </summary>
        /// <param name="context"></param>
        /// <param name="intent"></param>
        public override void OnReceive(Context context, Intent intent)
        {
            try
            {
                // A broadcast with no action makes this throw, which falls to the catch below.
                if (intent.Action.Equals(UxActionLoginSuccessed))
                {
                    //登录成功
                    if (handler != null)
                    {
                        Message msg = Message.Obtain(null, 1);
                        handler.SendMessage(msg);
                    }
                }
                else if (intent.Action.Equals(UxActionLoginFailed))
                {
                    //登录失败
                    if (handler != null)
                    {
                        string failedContent = intent.GetStringExtra(FailedContentKey);
                        // The text comes from the FailedContentKey extra and is null when the
                        // sender omitted it.
                        Message msg = Message.Obtain(null, 2, failedContent);
                        handler.SendMessage(msg);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in handling is shown to the user as an info toast instead of
                // escaping OnReceive.
                MsgToast.Builder(context).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }


    }
    #endregion

}
