using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using JG.AppCore;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    /// <summary>
    /// 主界面：下方的菜单切换会话、通讯录、发现、我四个页面，当前页面显示在上方；
    /// 开启推送轮询；退出登录或登录失效时解除推送绑定、停止轮询，关闭各页面，回到登录界面(保留账号)
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class HomeActivity : ActivityGroup
    {
        private FrameLayout mainContent;
        private RadioGroup tabRoot;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.HomeActivityLayout);

            mainContent = FindViewById<FrameLayout>(Resource.Id.mainContent);
            tabRoot = FindViewById<RadioGroup>(Resource.Id.tabRoot);
            tabRoot.CheckedChange += (sender, e) => ShowSection(e.CheckedId);
            FindViewById<RadioButton>(Resource.Id.sessionTab).Checked = true;
            UserBL.GetInstance().UserLogouted += HomeActivity_UserLogouted;
            UserBL.GetInstance().AccessTokenDenied += HomeActivity_AccessTokenDenied;
            ServiceUtil.StartPushScheduleTask(this);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            UserBL.GetInstance().UserLogouted -= HomeActivity_UserLogouted;
            UserBL.GetInstance().AccessTokenDenied -= HomeActivity_AccessTokenDenied;
        }

        private void HomeActivity_AccessTokenDenied(object sender, EventArgs e)
        {
            RunOnUiThread(() => UserBL.GetInstance().Logout(true, "", true));
        }

        private void HomeActivity_UserLogouted(object sender, UserEventArgs e)
        {
            string userCode = AppData.Main.UserToken.UserCode;
            XGPushBindService.StartUnBindService(this);
            ProtectReceiver.StopProtectedService(this);
            RunOnUiThread(() =>
            {
                UXApp.GetApp().FinishAll();
                IntentUtil.RunToLoginActivity(this, userCode);
                Finish();
            });
        }

        /// <summary>
        /// 显示菜单对应的页面
        /// </summary>
        private void ShowSection(int tabId)
        {
            Type section = typeof(SessionActivity);
            if (tabId == Resource.Id.contactTab)
            {
                section = typeof(ContactActivity);
            }
            else if (tabId == Resource.Id.discoverTab)
            {
                section = typeof(DiscoverActivity);
            }
            else if (tabId == Resource.Id.mineTab)
            {
                section = typeof(MineActivity);
            }

            Window window = LocalActivityManager.StartActivity(section.Name, new Intent(this, section));
            mainContent.RemoveAllViews();
            mainContent.AddView(window.DecorView);
        }
    }
}
