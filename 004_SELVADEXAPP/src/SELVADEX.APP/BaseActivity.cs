/*
 * Base activity that adds each instance to UXApp's activity list on create and removes it on
 * destroy. It tracks whether the activity is in the foreground. On resume and pause it reports
 * start and stop to the XG push manager and page begin and end to the stat service. Subclasses
 * override GetPageId to supply a page id. Exceptions thrown in create, resume and pause are caught
 * and ignored.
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
    public class BaseActivity : Activity
    {
        /// <summary>
        /// Set to true in OnResume and false in OnPause, so subclasses can tell whether the
        /// activity is currently in the foreground.
        /// </summary>
        protected bool isVisiable = false;
        protected bool isNeedFresh =false ;

         protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);
                UXApp.GetApp().AddActivity(this);
            }
            catch (System.Exception ex)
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
                isVisiable = true;
                Com.Tencent.Android.Tpush.XGPushManager.OnActivityStarted(this);
                AppUtil.ClearNotifications(this, 11);

                if (GetPageId() != -1)
                {
                    Com.Tencent.Stat.StatService.TrackBeginPage(this, GetPageId() + "");
                }
            }
            catch (System.Exception ex)
            {

            }
        }

        /// <summary>
        /// The default of -1 skips TrackBeginPage in OnResume. Any other id is sent to the stat
        /// service as its decimal string, for example 2000005 becomes "2000005".
        /// </summary>
        protected virtual long GetPageId()
        {
            return -1;
        }

        protected override void OnPause()
        {
            try
            {
                base.OnPause();
                isVisiable = false;
                Com.Tencent.Android.Tpush.XGPushManager.OnActivityStoped(this);
                // This call has no -1 check, so TrackEndPage runs on every pause with whatever
                // GetPageId returns.
                Com.Tencent.Stat.StatService.TrackEndPage(this, GetPageId() + "");
            }
            catch (System.Exception ex)
            {

            }
        }
    }
}
