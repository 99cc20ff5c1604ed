/*
 * Collects a school, a name and an identity number, then opens the association list for them.
 * Tapping the school row starts the school search, and OnActivityResult copies the returned
 * company ID and title into this form. Next checks that all three fields are filled before
 * navigating. While the activity is alive it stays subscribed to the shared AppSingleInstance
 * start event and closes itself as soon as an AssociateListActivity starts.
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
    public class AssociateByIdentityActivity : BaseActivity
    {
        HomeButton homeBtn;
        Button nextBtn;
        TextView schoolName;
        FrameLayout schoolNameLayout;

        EditText inputName;
        EditText inputIdCode;

        /// <summary>
        /// Set only from the search result. It stays 0 if no search has returned Ok or if the
        /// BackDataKey extra is absent.
        /// </summary>
        long companyID;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.AssociateByIdentity);
                FindViews();
                // Paired with the removal in OnDestroy, so the singleton stops calling back into
                // this activity once it is destroyed.
                AppSingleInstance.GetInstance().OnEventStart += new AppSingleEventHandler(AssociateTypeActivity_OnEventStart);
            }
            catch (Exception)
            {
                // Setup failures, for example a view id missing from the layout, leave only a
                // dialog that finishes the activity.
                new MyAltertDialogBuilder(this).ShowNoCancel("初始化错误!", Finish, false);
            }
        }

        protected override void OnDestroy()
        {
            AppSingleInstance.GetInstance().OnEventStart -= new AppSingleEventHandler(AssociateTypeActivity_OnEventStart);
            base.OnDestroy();
        }

        void AssociateTypeActivity_OnEventStart(AppSinleEventArgs e)
        {
            try
            {
                // Finishing here removes the form when the list it led to opens. Errors are
                // deliberately swallowed.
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

            inputName = FindViewById<EditText>(Resource.Id.inputName);
            inputIdCode = FindViewById<EditText>(Resource.Id.inputIdCode);
        }

        void schoolNameLayout_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the same request code as the code-based form. The reply is handled in
                // OnActivityResult.
                IntentUtil.RunToSearchSchoolActivity(this, ActivityRequestCode.RequestSearchSchoolCode);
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
                // An empty school text means no search result has been applied yet, since only
                // OnActivityResult writes it in this code.
                if (string.IsNullOrEmpty(schoolName.Text) || string.IsNullOrEmpty(inputName.Text) || string.IsNullOrEmpty(inputIdCode.Text))
                {
                    throw new OperationException("所填信息不能为空!");
                }

                // Passes name before identity number. Validation failures never get here because
                // the exception above jumps to the toast.
                IntentUtil.RunToAssociateList(this, this.companyID, inputName.Text, inputIdCode.Text);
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
                // Any non-Ok result, such as a cancelled search, keeps the earlier school and
                // companyID. The request code is ignored.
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
    }
}
