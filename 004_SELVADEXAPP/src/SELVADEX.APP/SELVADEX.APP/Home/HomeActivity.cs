using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace SELVADEX.APP
{
    /// <summary>
    /// 主界面：下方的菜单切换会话、通讯录、发现、我四个页面，当前页面显示在上方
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
