/*
 * Logs a user in on a background thread and reports the outcome by broadcast. OnStartCommand reads
 * the user name and password from the starting intent, queues the work on the thread pool and
 * returns at once. The queued task requests an access token through UserBL. It then sends either a
 * success broadcast or a failure broadcast whose extra holds the result serialized to JSON, and
 * finally stops the service. Callers learn the outcome only through these two broadcast actions.
 */
using System;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Webkit;
using BasedComs.Droid.ToolTips;
using JG.AppCore;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    [Service]
    public class LoginService : Service
    {
        public override Android.OS.IBinder OnBind(Intent intent)
        {
            // Returning null makes the service unbindable, so it is used only through start
            // commands.
            return null;
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            try
            {
                string username = intent.GetStringExtra("UserNameKey");
                string password = intent.GetStringExtra("PasswordKey");
                // Captured by the queued lambda, where it is written in the catch blocks and read
                // after them on the same thread.
                string loginResultStr = string.Empty;
                bool loginResult = false;

                System.Threading.ThreadPool.QueueUserWorkItem(async (o) =>
                {
                    // Given a default value so the OperationException handler can read its fields
                    // even if the awaited call never assigned it.
                    APITResult<AppVer> result = new APITResult<SELVADEX.BL.AppVer>(0, 0, "", new AppVer(), "");
                    try
                    {
                        JG.AppCore.Util.ReportTime("LoginService  -  tart");
                        result = await UserBL.GetInstance().GetAccessTokenAndSetAppDataAsync(2, "YOUR_APP_KEY", username, password, DeviceType.Android, JG.AppCore.Util.DeviceUUID(this), JG.AppCore.Util.DeviceModel, JG.AppCore.Util.DeviceName, JG.AppCore.Util.DeviceOSVer, JG.AppCore.Util.AppVer(this));
                        // A non-zero Ret is routed into the OperationException handler, where
                        // result still holds the server response.
                        if (result.Ret != 0)
                        {
                            throw new JG.AppCore.OperationException(result.Msg);
                        }
                        loginResult = true;
                        JG.AppCore.Util.ReportTime("LoginService  -  end");
                    }
                    catch (OperationException)
                    {
                        // Rebuilt with 5 as its first value, keeping the server's error code,
                        // message and data for the failure broadcast.
                        result = new APITResult<AppVer>(5, result.ErrCode, result.Msg, result.Data, "");
                        loginResultStr = JsonHelper.GetJson(result);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception gets 5, error code 0, a fresh AppVer and the
                        // exception text.
                        result = new APITResult<AppVer>(5, 0, ExceptionUtil.GetExceptionMsg(ex), new AppVer(), "");
                        loginResultStr = JsonHelper.GetJson(result);
                    }
                    if (loginResult)
                    {
                        var successful = new Intent("selvadex.action.login.successed");
                        SendBroadcast(successful);
                    }
                    else
                    {
                        var failed = new Intent("selvadex.action.login.failed");
                        failed.PutExtra("FailedContentKey", loginResultStr);
                        SendBroadcast(failed);
                    }
                    // Reached on every path, so each start command makes one login attempt and
                    // then stops the service.
                    this.StopSelf();
                });
            }
            catch (Exception ex)
            {
                // Covers only reading the extras and queuing the work. Failures inside the queued
                // task are handled there.
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
            // Runs before the login finishes, because the work is queued rather than awaited.
            return base.OnStartCommand(intent, flags, startId);
        }
    }
}
