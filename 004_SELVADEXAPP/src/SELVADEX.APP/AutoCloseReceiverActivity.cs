/*
 * Finishes this activity when the shared AppSingleInstance raises OnEventStart. It subscribes in
 * OnCreate and unsubscribes in OnDestroy, so an activity that is already destroyed is no longer
 * called.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;

namespace SELVADEX.APP
{
    public class AutoCloseReceiverActivity: BaseProtectedActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            AppSingleInstance.GetInstance().OnEventStart += new AppSingleEventHandler(AutoCloseReceiverActivity_OnEventStart);
        }

        void AutoCloseReceiverActivity_OnEventStart(AppSinleEventArgs e)
        {
            Finish();//自动关闭
            Log.Debug("Activity stack change", "remove AutoCloseReceiverActivity"+this.GetHashCode());
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // A new delegate still detaches the handler added in OnCreate, because delegate
            // equality compares the target object and the method.
            AppSingleInstance.GetInstance().OnEventStart -= new AppSingleEventHandler(AutoCloseReceiverActivity_OnEventStart);
            Log.Debug("Activity stack change", "移除事件" + this.GetHashCode());
        }

    }
}
