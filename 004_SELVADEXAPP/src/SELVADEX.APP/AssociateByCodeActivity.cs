/*
 * Collects a school, an association code and a name, then opens the association list with them.
 * The school is picked in a separate search activity started from the school row, and its result
 * fills companyID and the visible school name through OnActivityResult. The Next button refuses to
 * continue while any of the three fields is empty. From OnCreate to OnDestroy the activity listens
 * on the shared AppSingleInstance event and finishes itself once an AssociateListActivity reports
 * that it has started, which takes the form out of the back stack after the list opens.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using BasedComs.Droid.ToolTips;
using JG.AppCore;
using SELVADEX.BL;
using ZXing.Mobile;

namespace SELVADEX.APP
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class AssociateByCodeActivity : BaseActivity
    {
        HomeButton homeBtn;
        Button nextBtn;
        TextView schoolName;
        FrameLayout schoolNameLayout;

        EditText inputCode;
        EditText inputName;

        /// <summary>
        /// Company of the chosen school. It is 0 until a search result arrives, and also 0 if that
        /// result has no BackDataKey extra.
        /// </summary>
        long companyID;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.AssociateByCode);
                FindViews();
                // Subscribed here and removed in OnDestroy. Without the removal the singleton
                // would keep a reference to this finished activity and still call Finish on it.
                AppSingleInstance.GetInstance().OnEventStart += new AppSingleEventHandler(AssociateTypeActivity_OnEventStart);
            }
            catch (Exception)
            {
                // Any failure during setup, including a missing view, shows a dialog whose only
                // action finishes the activity.
                new MyAltertDialogBuilder(this).ShowNoCancel("初始化错误!", Finish, false);
            }
        }

        protected override void OnDestroy()
        {
            // A new delegate for the same method and target compares equal, so this removes the
            // handler added in OnCreate.
            AppSingleInstance.GetInstance().OnEventStart -= new AppSingleEventHandler(AssociateTypeActivity_OnEventStart);
            base.OnDestroy();
        }

        void AssociateTypeActivity_OnEventStart(AppSinleEventArgs e)
        {
            try
            {
                // Only a start reported by AssociateListActivity closes this form. Other senders
                // are ignored, and any exception is swallowed.
                if (e.Sender is AssociateListActivity)
                {
                    Finish();
                }

            }
            catch (Exception)
            {

            }
        }

        void FindViews()
        {
            homeBtn = FindViewById<HomeButton>(Resource.Id.homeBtn);
            homeBtn.Click += delegate
            {
                Finish();
            };
            nextBtn = FindViewById<Button>(Resource.Id.NextButton);
            nextBtn.Click += nextBtn_Click;

            schoolName = FindViewById<TextView>(Resource.Id.ChooseSchoolResult);
            schoolNameLayout = FindViewById<FrameLayout>(Resource.Id.ChooseSchoolLayout);
            schoolNameLayout.Click += schoolNameLayout_Click;

            inputCode = FindViewById<EditText>(Resource.Id.inputCode);
            inputName = FindViewById<EditText>(Resource.Id.inputName);
        }

        void schoolNameLayout_Click(object sender, EventArgs e)
        {
            try
            {
                // The chosen school comes back through OnActivityResult.
                IntentUtil.RunToSearchSchoolActivity(this, ActivityRequestCode.RequestSearchSchoolCode);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            try
            {
                base.OnActivityResult(requestCode, resultCode, data);
                // The request code is not checked, so any child returning Result.Ok with these
                // extras updates the school. A cancelled search leaves the previous choice in
                // place.
                if (resultCode != Result.Ok) return;
                companyID = data.GetLongExtra("BackDataKey", 0);
                string title = data.GetStringExtra("StringExtraReturnKey");
                schoolName.Text = title;
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        void nextBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // In this code schoolName is filled only by OnActivityResult, so a non-empty
                // school text normally means a search result has set companyID.
                if (string.IsNullOrEmpty(schoolName.Text) || string.IsNullOrEmpty(inputName.Text) || string.IsNullOrEmpty(inputCode.Text))
                {
                    // Thrown only to reach the catch below, which shows the message as a toast. No
                    // navigation happens.
                    throw new OperationException("所填信息不能为空!");
                }

                // The argument order here is code, then name. The identity form passes name, then
                // ID code, to a different IntentUtil method.
                IntentUtil.RunToAssociateListByCode(this, this.companyID, inputCode.Text, inputName.Text);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }
    }
}
