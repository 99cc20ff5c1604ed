/*
 * Lifecycle bookkeeping for activities that host support-library fragments. Each instance is added
 * to UXApp's activity list on create and removed on destroy. On resume and pause it reports to the
 * XG push manager, and to the stat service's page tracking when GetPageId is not -1. When state is
 * saved, it writes IsAppNeedRestartKey into the bundle and logs before and after the base call.
 * Exceptions in create, resume and pause are caught and ignored.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Util;
using Android.Widget;

namespace SELVADEX.APP
{
    /// <summary>
    /// 有Fragment的Activity使用此类
    /// </summary>
    public class BaseFragmentActivity : FragmentActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);
                UXApp.GetApp().AddActivity(this);
            }
            catch (Exception ex)
            {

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
                // Both TrackBeginPage and TrackEndPage sit behind this -1 check, so a subclass
                // that keeps the default id is never reported.
                if (GetPageId() != -1)
                {
                    Com.Tencent.Stat.StatService.TrackBeginPage(this, GetPageId() + "");
                }

                Com.Tencent.Android.Tpush.XGPushManager.OnActivityStarted(this);
                AppUtil.ClearNotifications(this, 11);

            }
            catch (Exception ex)
            {

            }
        }

        protected override void OnPause()
        {
            try
            {
                base.OnPause();
                if (GetPageId() != -1)
                {
                    Com.Tencent.Stat.StatService.TrackEndPage(this, GetPageId() + "");
                }
                Com.Tencent.Android.Tpush.XGPushManager.OnActivityStoped(this);

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Override with a real page id to enable stat page tracking for a screen.
        /// </summary>
        protected virtual long GetPageId()
        {
            return -1;
        }

        /// <summary>
        /// Failures while saving are logged under the same tag with the exception message instead
        /// of being rethrown, so the pause path keeps going.
        /// </summary>
        protected override void OnSaveInstanceState(Bundle outState)
        {
            try
            {
                Log.Debug("UXUC.APP.BLACK", this.ToString() + ":" + "before_base.OnSaveInstanceState");
                base.OnSaveInstanceState(outState);
                // The key is written after the base call so it sits in the same bundle as the
                // framework's saved state. BaseProtectedActivity.OnCreate checks only whether the
                // key is present, never the stored false.
                outState.PutBoolean("IsAppNeedRestartKey", false);
                Log.Debug("UXUC.APP.BLACK", this.ToString() + ":" + "base.OnSaveInstanceState");
            }

            catch (Exception ex) {

                Log.Debug("UXUC.APP.BLACK", this.ToString() + ":" + "OnSaveInstanceState_exception"+ex.Message);
            
            }

        } 
    }
}
