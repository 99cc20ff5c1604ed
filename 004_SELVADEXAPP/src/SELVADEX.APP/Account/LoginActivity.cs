using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using BasedComs.Droid.ToolTips;
using JG.AppCore;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    /// <summary>
    /// 登录界面：手机号/优信号与密码由登录服务登录，成功后加载用户数据进入主界面；可转到注册与找回密码
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class LoginActivity : BaseActivity
    {
        public const string UserNameKey = ActivityDataKey.UserNameKey;
        public const string PasswordKey = ActivityDataKey.PasswordKey;
        public const string LoginTypeKey = ActivityDataKey.LoginType;
        public const string LoginTypeStrKey = ActivityDataKey.LoginTypeStr;

        /// <summary>
        /// 注册成功后带着账号密码自动登录
        /// </summary>
        private const string AutoLogin = "autologin";

        private EditText userNameEdit;
        private EditText passordEdit;
        private Button loginBtn;
        private TextView forgetPsdText;
        private TextView registAccText;
        private View loginingLayout;
        private TextView loginingBottom;
        private LoginResultReceiver loginReceiver;

        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);
                SetContentView(Resource.Layout.LoginLayout);
                InitViews();
                UserBL.GetInstance().OnGetFirstRunDataProgressChanged += LoginActivity_OnGetFirstRunDataProgressChanged;
                loginReceiver = new LoginResultReceiver(new Android.OS.Handler(HandleLoginResult));
                var filter = new IntentFilter(LoginResultReceiver.UxActionLoginSuccessed);
                filter.AddAction(LoginResultReceiver.UxActionLoginFailed);
                RegisterReceiver(loginReceiver, filter);

                userNameEdit.Text = Intent.GetStringExtra(UserNameKey) ?? "";
                passordEdit.Text = Intent.GetStringExtra(PasswordKey) ?? "";
                if (AutoLogin.Equals(Intent.GetStringExtra(LoginTypeKey)) && passordEdit.Text.Length > 0)
                {
                    Login();
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            UserBL.GetInstance().OnGetFirstRunDataProgressChanged -= LoginActivity_OnGetFirstRunDataProgressChanged;
            UnregisterReceiver(loginReceiver);
        }

        private void InitViews()
        {
            userNameEdit = FindViewById<EditText>(Resource.Id.userNameEdit);
            passordEdit = FindViewById<EditText>(Resource.Id.passordEdit);
            loginBtn = FindViewById<Button>(Resource.Id.loginBtn);
            loginBtn.Click += (sender, e) => Login();
            forgetPsdText = FindViewById<TextView>(Resource.Id.forgetPsdText);
            forgetPsdText.Click += (sender, e) => RunToInputPhoNo(InputPhoNoType.User_RETRIEVE_PASSWORD);
            registAccText = FindViewById<TextView>(Resource.Id.registAccText);
            registAccText.Click += (sender, e) => RunToInputPhoNo(InputPhoNoType.UserRegist);
            loginingLayout = FindViewById(Resource.Id.loginingLayout);
            loginingBottom = FindViewById<TextView>(Resource.Id.loginingBottom);
        }

        /// <summary>
        /// 注册或找回密码：先输入手机号
        /// </summary>
        private void RunToInputPhoNo(InputPhoNoType type)
        {
            Intent intent = new Intent(this, typeof(UserInputPhoNoActivity));
            intent.PutExtra(UserInputPhoNoActivity.InputPhoNoTypeKey, (int)type);
            StartActivity(intent);
            OverridePendingTransition(Resource.Animation.left_in, Resource.Animation.left_out);
        }

        /// <summary>
        /// 登录服务(LoginService)取访问令牌，结果由 LoginResultReceiver 交给 HandleLoginResult
        /// </summary>
        private void Login()
        {
            try
            {
                string msg;
                if (!UserBL.GetInstance().IsUserCodeOrMobileNo(userNameEdit.Text.Trim(), out msg) || !UserBL.GetInstance().IsPassword(passordEdit.Text, out msg))
                {
                    throw new OperationException(msg);
                }
                loginBtn.Enabled = false;
                loginingBottom.Text = GetString(Resource.String.login_text2);
                loginingLayout.Visibility = ViewStates.Visible;

                Intent intent = new Intent(this, typeof(LoginService));
                intent.PutExtra(UserNameKey, userNameEdit.Text.Trim());
                intent.PutExtra(PasswordKey, UserBL.EncodePassword(passordEdit.Text));
                StartService(intent);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        /// <summary>
        /// 1：取到令牌，加载用户数据后进入主界面；2：登录失败，Obj 是失败结果的 JSON
        /// </summary>
        private async void HandleLoginResult(Android.OS.Message msg)
        {
            try
            {
                if (msg.What != 1)
                {
                    throw new OperationException(JsonHelper.ParseFromJson<APITResult<AppVer>>((string)msg.Obj).Msg);
                }
                string appVer = Util.AppVer(this);
                APITResult<User> userResult = await UserBL.GetInstance().GetCurUserInfoAsync(AppData.Main.UserToken.UserID);
                if (userResult.Ret != 0)
                {
                    throw new OperationException(userResult.Msg);
                }
                AppData.Main.SaveCurrUserAndToken(AppData.Main.UserToken, userResult.Data);

                //加载用户的初始数据
                await UserBL.GetInstance().InitializeCacheAsync(AppData.Main.CurrUser.UserID, DeviceType.Android, appVer);
                UserBL.GetInstance().LoadingFollowMPs();
                await UserBL.GetInstance().GetFirstRunData(AppData.Main.CurrUser.UserID, DeviceType.Android, appVer, true);

                IntentUtil.StartHomeActivity(this);
                XGPushBindService.StartBindService(this);
                Finish();
            }
            catch (Exception ex)
            {
                Util.LogException("登录异常：", ex);
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
            finally
            {
                loginBtn.Enabled = true;
                loginingLayout.Visibility = ViewStates.Gone;
            }
        }

        private void LoginActivity_OnGetFirstRunDataProgressChanged(object sender, float progress)
        {
            RunOnUiThread(() =>
            {
                loginingBottom.Text = string.Format("{0}{1:0}%", GetString(Resource.String.login_text2), progress * 100);
            });
        }
    }
}
