/*
 * Shows a contact group's current random code and lets the user regenerate it. OnCreate binds the
 * views and then awaits InitDatas, which rebuilds the ContactGroup from the JSON string passed in
 * the intent, puts its name in the title, and asks ContactBL for the code without resetting it.
 * The reset button repeats the same call with the reset flag set to true while a progress dialog
 * is shown. A failure during start-up ends in a dialog that closes the activity, while a failed
 * reset only shows a toast.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using BasedComs.Droid.ToolTips;
using JG.AppCore;
using SELVADEX.BL;
using ZXing;
using ZXing.Common;
using ZXing.Mobile;

namespace SELVADEX.APP
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class AssociateCodeScanActivity : BaseActivity
    {
        HomeButton homeBtn;
        TextView titleText;
        TextView curCode;
        Button resetCode;
        ProgressBar loading;

        /// <summary>
        /// Parsed once in InitDatas. Its CompanyID, GroupType and GroupID identify the group for
        /// the first fetch and for every reset.
        /// </summary>
        ContactGroup contactGroup;

        protected override async void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.CodeBarcodeLayout);
                // Must run before InitDatas, which writes to titleText and curCode.
                FindViews();

                // The await sits inside the try, so exceptions from InitDatas reach the catch
                // below even though OnCreate is async void.
                await InitDatas();
            }
            catch (System.Exception ex)
            {
                new MyAltertDialogBuilder(this).ShowSingleChoices(ExceptionUtil.GetExceptionMsg(ex), Finish, "邦班举", "确定");
            }
        }

        async Task InitDatas()
        {
            var _json_data = Intent.GetStringExtra("JsonDataStrKey");
            // A missing or empty extra stops start-up here, before any parsing or network call.
            if (string.IsNullOrEmpty(_json_data))
            {
                throw new OperationException("获取数据失败");
            }
            contactGroup = JsonHelper.ParseFromJson<ContactGroup>(_json_data);
            titleText.Text = contactGroup.GroupName;

            // false asks for the existing code, while the reset handler passes true. Any non-zero
            // Ret becomes an exception carrying the server message.
            var result = await ContactBL.GetInstance().GetGroupRandomCodeAsync(contactGroup.CompanyID, contactGroup.GroupType, contactGroup.GroupID, false);
            if (result.Ret != 0)
            {
                throw new OperationException(result.Message);
            }
            curCode.Text = result.Data;
        }

        void FindViews()
        {
            titleText = FindViewById<TextView>(Resource.Id.Title);
            titleText.Text = "";
            homeBtn = FindViewById<HomeButton>(Resource.Id.homeBtn);
            homeBtn.Click += delegate
            {
                Finish();
            };
            curCode = FindViewById<TextView>(Resource.Id.CurCode);
            resetCode = FindViewById<Button>(Resource.Id.ResetCodeBtn);
            resetCode.Click += resetCode_Click;
            loading = FindViewById<ProgressBar>(Resource.Id.LoadingBar);
        }

        async void resetCode_Click(object sender, EventArgs e)
        {
            // The dialog is created outside the try so finally can hide it whether the request
            // succeeds, returns a non-zero Ret or throws.
            var dialog = MsgDialog.Builder(this);
            dialog.ShowProgress("重置中...");
            try
            {
                var result = await ContactBL.GetInstance().GetGroupRandomCodeAsync(contactGroup.CompanyID, contactGroup.GroupType, contactGroup.GroupID, true);
                if (result.Ret != 0)
                {
                    throw new OperationException(result.Message);
                }
                // On failure the previous code stays on screen.
                curCode.Text = result.Data;
            }
            catch (System.Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
            finally
            {
                dialog.Hide();
            }
        }
    }
}
