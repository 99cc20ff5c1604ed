/*
 * Runs the base protected-activity setup when created and then passes itself to ActiveEvent on the
 * app-wide AppSingleInstance object.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
 
using Java.Lang;
using JG.AppCore;

namespace SELVADEX.APP
{
    public class AutoCloseSenderActivity : BaseProtectedActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            AppSingleInstance.GetInstance().ActiveEvent(this); 
        }
    }
}
