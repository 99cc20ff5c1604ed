using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Com.Tencent.Android.Tpush;
using JG.AppCore;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    /// <summary>
    /// 信鸽推送绑定服务：以当前用户注册信鸽推送，并把设备的推送 token 绑定到用户；解绑时注销推送并解除设备与用户的绑定
    /// </summary>
    [Service]
    public class XGPushBindService : Service
    {
        private const string BindKey = "BindKey";

        /// <summary>
        /// 最近一次绑定推送的用户
        /// </summary>
        public static long UserID { get; private set; }

        public XGPushBindService()
        {
        }

        protected XGPushBindService(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public static void StartBindService(Context context)
        {
            UserID = AppData.Main.CurrUser.UserID;
            Intent intent = new Intent(context, typeof(XGPushBindService));
            intent.PutExtra(BindKey, true);
            context.StartService(intent);
        }

        public static void StartUnBindService(Context context)
        {
            Intent intent = new Intent(context, typeof(XGPushBindService));
            intent.PutExtra(BindKey, false);
            context.StartService(intent);
        }

        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            bool bind = intent.GetBooleanExtra(BindKey, true);
            Context context = ApplicationContext;
            Task.Run(async () =>
            {
                try
                {
                    var pushBind = new PushBind
                    {
                        UserID = UserID,
                        DeviceType = DeviceType.Android,
                        PushUserID = AppData.Main.APNSDeviceToken,
                        DeviceSN = Util.DeviceUUID(context)
                    };
                    if (!bind)
                    {
                        XGPushManager.UnregisterPush(context);
                        await PushBL.GetInstance().PushUnBindAsync(pushBind);
                        return;
                    }
                    var registered = new TaskCompletionSource<string>();
                    XGPushManager.RegisterPush(context, UserID.ToString(), new RegisterCallback(registered));
                    pushBind.PushUserID = AppData.Main.APNSDeviceToken = await registered.Task;
                    APITResult<PushBind> result = await PushBL.GetInstance().PushBindAsync(pushBind);
                    if (result.Ret != 0)
                    {
                        throw new OperationException(result.Msg);
                    }
                }
                catch (Exception ex)
                {
                    Util.LogException("信鸽推送绑定异常：", ex);
                }
                finally
                {
                    StopSelf();
                }
            });
            return StartCommandResult.NotSticky;
        }

        private class RegisterCallback : Java.Lang.Object, IXGIOperateCallback
        {
            private readonly TaskCompletionSource<string> tcs;

            public RegisterCallback(TaskCompletionSource<string> tcs)
            {
                this.tcs = tcs;
            }

            public void OnSuccess(Java.Lang.Object data, int flag)
            {
                tcs.TrySetResult(data?.ToString());
            }

            public void OnFail(Java.Lang.Object data, int errCode, string msg)
            {
                tcs.TrySetException(new OperationException(msg));
            }
        }
    }
}
