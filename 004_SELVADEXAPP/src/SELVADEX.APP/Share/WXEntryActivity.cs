/*
 * Activity that receives WX SDK callbacks. OnCreate builds the API object from ShareUtil.WX_App_ID
 * and passes the launching Intent to HandleIntent, which calls OnReq or OnResp on this activity. A
 * response is logged and closes the activity, while a request is only logged.
 */
using System;
using System.Runtime;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Preferences;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;


using Com.Tencent.MM.Sdk.Openapi;


namespace SELVADEX.APP
{   
    [Activity (Label = "WXEntryActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class WXEntryActivity : Activity, IWXAPIEventHandler
    {
        private IWXAPI api;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            api = WXAPIFactory.CreateWXAPI(this, ShareUtil.WX_App_ID, true);
            // Passing this as the handler routes the decoded request or response to the explicit
            // interface methods below.
            api.HandleIntent(Intent, this);

            
        }

        #region IWXAPIEventHandler implementation


        void IWXAPIEventHandler.OnReq (BaseReq p0)
        {
            Console.WriteLine ("req:" + p0);
        }

        void IWXAPIEventHandler.OnResp (BaseResp p0)
        {
            Console.WriteLine ("resp:" + p0.ErrStr);
            // Closes the activity once the response is logged, returning the user to the previous
            // screen.
            Finish ();
        }

        #endregion
        private static readonly String SDCARD_ROOT = Android.OS.Environment.ExternalStorageDirectory.AbsolutePath;
        private static readonly int THUMB_SIZE = 150;
        private static readonly int TIMELINE_SUPPORTED_VERSION = 0x21020001;

    }
}
