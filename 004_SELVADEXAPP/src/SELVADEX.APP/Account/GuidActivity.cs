/*
 * Launcher activity that starts the statistics service, records an onCreate event and hands
 * control to LoadingHelper. LoadingHelper reads a boolean flag from shared preferences to pick the
 * launch path. On a first launch it builds a FirstHelper and starts background work through
 * UserBL. On later launches it runs NotFirstHelper.Loading. If anything in OnCreate throws, the
 * app opens the login activity with ClearTop, logs the error and closes this screen with the same
 * slide transition that Finish always applies.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content.PM;
using Com.Tencent.Stat;
using SELVADEX.BL;
using JG.AppCore;


namespace SELVADEX.APP
{
    /// <summary>
    /// 启动界面
    /// </summary>
    [Activity(Label = "@string/ApplicationName", ScreenOrientation = ScreenOrientation.Portrait
        , MainLauncher = true, Theme = "@style/AppStartLoad")]
    public class GuidActivity : Activity
    {
        /// <summary>
        /// Created in OnCreate. Its constructor chooses and starts the launch path.
        /// </summary>
        private LoadingHelper logingHelper;  

        protected override void OnCreate(Bundle bundle)
        {            
            try
            {
                base.OnCreate(bundle);
                
                #region MTA统计初始化
                try
                {
                    // A failure to start the statistics service is swallowed, so the launch
                    // continues without statistics.
                    Com.Tencent.Stat.StatService.StartStatService(this, "YOUR_MTA_APP_KEY", "2.0.2");
                }
                catch(System.Exception)
                {

                }
                
                Com.Tencent.Stat.StatConfig.DebugEnable = false;
                Com.Tencent.Stat.StatConfig.DebugEnable = false;
                Com.Tencent.Stat.StatConfig.DebugEnable = false;
                #endregion

                StatService.TrackCustomEvent(this, "onCreate", "");               
                this.logingHelper = new LoadingHelper(this);
            }
            catch (System.Exception err)
            {
                // Fallback route: any startup failure sends the user to login with empty arguments
                // instead of leaving a blank launcher screen.
                IntentUtil.RunToLoginActivity(this, "", "", "", ActivityFlags.ClearTop);
                Util.LogException("GuidActivity_OnCreateException:", err);
                this.Finish();
            }
        }

        public override void Finish()
        {
            base.Finish();
            // Called after base.Finish so the slide animation replaces the default exit
            // transition.
            OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_right);
        }
    }

    /// <summary>
    /// 用于启动的辅助类
    /// </summary>
    public class LoadingHelper
    {
        // 首次使用时用到
        public const string ShareFileName = "selvadex_share";
        /// <summary>
        /// Key of the first-use flag stored in the "selvadex_share" preferences file.
        /// </summary>
        public const string FirstUseKey = "FirstUseKey";

        // 保存THE ID
        private ISharedPreferences _sharedPreferences;
        private ISharedPreferencesEditor _editor;
        private Activity activity;

        private FirstHelper firstHelper;
        private NotFirstHelper notFirstHelper;

        /// <summary>
        /// 构造方法
        /// </summary>
        public LoadingHelper(Activity activity)
        {
            this.activity = activity;
            // IsFistStart must run first because it is what assigns _sharedPreferences, which is
            // handed to FirstHelper in the next line.
            if (this.IsFistStart())
            {
                //首次启动
                this.firstHelper = new FirstHelper(this.activity, this._sharedPreferences);
                UserBL.GetInstance().DoBackgroundInGuidPage();
            }
            else
            {
                //非首次启动
                this.notFirstHelper = new NotFirstHelper(this.activity);
                this.notFirstHelper.Loading();
            }
        }

        /// <summary>
        /// 判断是否为首次启动
        /// </summary>
        private bool IsFistStart()
        {
            //获取THE ID
            this._sharedPreferences = this.activity.GetSharedPreferences(ShareFileName, 0);
            // The default is true, so a device that has never stored the key is treated as a first
            // start.
            bool isFirst = this._sharedPreferences.GetBoolean(FirstUseKey, true);
            return isFirst;
        }
    }
}
