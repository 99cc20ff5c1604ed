/*
 * Finishes this activity whenever the shared app instance raises OnEventStart, so one event can
 * close every open screen built on this class. The handler is subscribed in OnCreate and removed
 * in OnDestroy.
 */
using System;

using Android.App;
using Android.Content;
using Android.Support.V4.App;
using Android.OS;

namespace SELVADEX.APP
{
    public class AutoCloseReceiverFragmentActivity : BaseFragmentActivity
    {
        public String AutoCloseKey { set; get; }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            AppSingleInstance.GetInstance().OnEventStart += this.AutoCloseReceiverActivity_OnEventStart;
        }

        private void AutoCloseReceiverActivity_OnEventStart(AppSinleEventArgs e)
        {
            this.Finish();
            Android.Util.Log.Debug("Activity stack change", "remove AutoCloseReceiverActivity" + this.GetHashCode());
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Unsubscribing releases the singleton's reference to this activity, so later events
            // no longer reach a destroyed screen.
            AppSingleInstance.GetInstance().OnEventStart -= this.AutoCloseReceiverActivity_OnEventStart;
            Android.Util.Log.Debug("Activity stack change", "移除事件" + this.GetHashCode());
        }
    }
}
