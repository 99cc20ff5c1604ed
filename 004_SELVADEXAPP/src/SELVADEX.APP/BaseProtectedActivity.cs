/*
 * Base for screens that must not be rebuilt from saved state without restarting the app.
 * OnSaveInstanceState marks the bundle with IsAppNeedRestartKey. When OnCreate later receives a
 * bundle holding that key, it awaits UXApp.ReBoot. If anything in OnCreate throws, including
 * ReBoot, every tracked activity is finished and GuidActivity is started. Progress is logged
 * through AppUtil.LogBlackMsg. Resume and pause also report start and stop to the XG push manager.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Java.Lang;

namespace SELVADEX.APP
{
    public class BaseProtectedActivity : BaseActivity
    {
        /// <summary>
        /// Because this is async void, Android's lifecycle call returns at the first await. The
        /// rest of this method, and the catch for ReBoot failures, run after OnCreate has already
        /// returned to the framework.
        /// </summary>
        protected async override void OnCreate(Bundle bundle)
        {
            try
            {

                base.OnCreate(bundle);
                // Logs "null" when there is no saved bundle, otherwise whether the restart key is
                // present.
                AppUtil.LogBlackMsg(this.ComponentName.ClassName+"_"+"OnCreate0"+"_"+(bundle!=null?(""+bundle.ContainsKey("IsAppNeedRestartKey")):"null"));
                
                UXApp.GetApp().AddActivity(this);
                //app重启
                if (bundle!=null&&bundle.ContainsKey("IsAppNeedRestartKey"))
                {
                    AppUtil.LogBlackMsg(this.ComponentName.ClassName + "_" + "ReBoot");
                    await UXApp.GetApp().ReBoot();
                }
                AppUtil.LogBlackMsg(this.ComponentName.ClassName + "_" + "OnCreate1");
            }
            catch (System.Exception ex)
            {
                //显示新 App
                UXApp.GetApp().FinishAll();
                // Restarts the user at GuidActivity after all tracked activities were finished
                // just above.
                Intent intent = new Intent(this,typeof(GuidActivity));
                StartActivity(intent);
                AppUtil.LogBlackMsg(this.ComponentName.ClassName + "_" + "OnCreate_exception"+ex.Message);
                
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            UXApp.GetApp().RemoveActivity(this);
        }

        protected override void OnResume()
        {
            try
            {
                base.OnResume();
                Com.Tencent.Android.Tpush.XGPushManager.OnActivityStarted(this);
                AppUtil.ClearNotifications(this, 11);


            }
            catch (System.Exception ex)
            {

            }
        }

        protected override void OnPause()
        {
            try
            {
                base.OnPause();
                Com.Tencent.Android.Tpush.XGPushManager.OnActivityStoped(this);


            }
            catch (System.Exception ex)
            {

            }
        }

        protected override void OnNewIntent(Intent intent)
        {
            try
            {
                base.OnNewIntent(intent);
                // Replaces the stored Intent so later reads of Intent see the newest launch data
                // instead of the intent that first created the activity.
                Intent = intent;
            }
            catch (System.Exception ex)
            {

            }
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            try
            {
                base.OnSaveInstanceState(outState);
                // Only the key's presence matters for the restart check in OnCreate; the false
                // value is never read.
                outState.PutBoolean("IsAppNeedRestartKey", false);
            }
            catch (System.Exception ex) { }
            
        } 
    }
}
