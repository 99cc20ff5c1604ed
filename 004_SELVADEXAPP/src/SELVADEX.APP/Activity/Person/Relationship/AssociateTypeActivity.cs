/*
 * An Android screen that offers several ways to start an association: by group or class number, by
 * school, by code, by identity, or by scanning a QR code. A click handler wired from the layout
 * sends each choice to its own screen. While the activity is alive, it subscribes to an app-wide
 * event on the shared AppSingleInstance. When that event comes from AssociateListActivity, the
 * screen returns Ok and closes. Finish is overridden so the screen closes with a slide animation.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using BasedComs.Droid.ToolTips;
using Java.Interop;
using System;
using System.Runtime.CompilerServices;
using SELVADEX.BL;
using ZXing.Mobile;
using ZXing.Rendering;
using ZXing.QrCode;

namespace SELVADEX.APP
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class AssociateTypeActivity : BaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);

                SetContentView(Resource.Layout.AssociateTypeLayout);
                this.FindViews();
                // This subscription must be matched by the removal in OnDestroy, or the singleton
                // keeps a handler that points at a finished activity.
                AppSingleInstance.GetInstance().OnEventStart += AssociateTypeActivity_OnEventStart;
            }
            catch (Exception ex)
            {
                // If any setup step throws, a dialog with no cancel option is shown, and its
                // action closes the screen.
                new MyAltertDialogBuilder(this).ShowNoCancel("初始化错误!", () => this.Finish(), false);
            }
        }

        protected override long GetPageId()
        {
            return 4000010L;
        }

        protected override void OnDestroy()
        {
            // Unsubscribes before the base teardown so that no event reaches this activity after
            // it is destroyed.
            AppSingleInstance.GetInstance().OnEventStart -= AssociateTypeActivity_OnEventStart;
            base.OnDestroy();
        }

        #region 事件
        void AssociateTypeActivity_OnEventStart(AppSinleEventArgs e)
        {
            try
            {
                // Only events sent by AssociateListActivity close this screen. Other senders are
                // ignored, and any exception here is swallowed.
                if (e.Sender is AssociateListActivity)
                {
                    // Reports Ok to the activity that started this one for a result.
                    SetResult(Android.App.Result.Ok);
                    Finish();
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        private void FindViews()
        {
            var groupBtn = FindViewById<TextView>(Resource.Id.ByGourpTxt);
            groupBtn.Text = "按组号/班级号查找";
            var schoolBtn = FindViewById<TextView>(Resource.Id.BySchool);
            schoolBtn.Text = "按学校查找";
        }

        /// <summary>
        /// Export exposes this method to Java by name so the layout can bind clicks to it. The
        /// checks are separate ifs, but each compares against a different view id, so at most one
        /// branch runs.
        /// </summary>
        [Export]
        public async void OnView_Click(View v)
        {
            try
            {
                if (v.Id == Resource.Id.BackBtn)
                {
                    this.Finish();
                }
                if (v.Id == Resource.Id.ByGourpTxt)
                {
                    SearchByGroupNoListAcitivity.RunSearchByGroupNoListAcitivity(this);
                }
                if (v.Id == Resource.Id.BySchool)
                {
                    SearchCompanyAcitivity.RunSearchCompanyActivity(this);
                }
                if (v.Id == Resource.Id.ByCodeTxt)
                {
                    StartActivity(new Android.Content.Intent(this, typeof(AssociateByCodeActivity)));
                }
                if (v.Id == Resource.Id.ByIdentityTxt)
                {
                    StartActivity(new Android.Content.Intent(this, typeof(AssociateByIdentityActivity)));
                }
                if (v.Id == Resource.Id.BtnScanQR)
                {
                    // Logs a usage event before the scan starts.
                    AppUtil.PostMTAKVEvent(this, 1000005L, "扫描二维码");
                    // Waits for the scanner to return, then passes the result to HandleResult.
                    // Because this is async void, a failure in either call is caught below and
                    // shown as a toast.
                    var result = await new ZXingHandler().RunToZXing(this);
                    await ZXingHandler.HandleResult(this, result, true);
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(JG.AppCore.ExceptionUtil.GetExceptionMsg(ex), BasedComs.Droid.ToolTips.MessageType.Info);
            }
        }

        public override void Finish()
        {
            base.Finish();
            // Runs after base.Finish so that the left and right slide animation replaces the
            // default close transition.
            OverridePendingTransition(Resource.Animation.in_form_left_anim, Resource.Animation.out_from_right_anim);
        }


    }
}
