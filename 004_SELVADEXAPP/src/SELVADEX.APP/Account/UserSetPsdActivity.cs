/*
 * Lets a user set a new password after phone verification. The phone number and verification code
 * come in as intent extras. OK sends them with the new password to ResetPasswordAsync. On success,
 * a dialog leads back to the login screen, started with ClearTop.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SELVADEX.BL;
using JG.AppCore;
using BasedComs.Droid.ToolTips;

namespace SELVADEX.APP
{
    /// <summary>
    /// 用户设置密码
    /// </summary>
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Label = "My Activity")]
    public class UserSetPsdActivity : BaseActivity
    {
        private HomeButton homeBtn;
        private EditText psdEdit;
        private EditText psdConfirmEdit;
        private Button okButton;
        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);
                SetContentView(Resource.Layout.UserSetPsdLayout);
                InitViews();
                InitDatas();
            }
            catch (Exception ex)
            {
                new MyAltertDialogBuilder(this).ShowNoCancel("初始化错误!", Finish, false);
            }
        }

        /// <summary>
        /// 验证码
        /// </summary>
        String verifyCode;
        String phoneNo;
        int type;

        private void InitDatas()
        {
            this.verifyCode = Intent.GetStringExtra(UserGetCodeActivity.CodeKey);
            this.type = Intent.GetIntExtra(UserInputPhoNoActivity.InputPhoNoTypeKey, 0);
            this.phoneNo = Intent.GetStringExtra(UserInputPhoNoActivity.PhoneNoKey);
            this.homeBtn.TitleString = GetString(Resource.String.UserSetPsdTitle);
        }

        private void InitViews()
        {
            this.homeBtn = this.FindViewById<HomeButton>(Resource.Id.homeBttoun);
            this.psdEdit = this.FindViewById<EditText>(Resource.Id.psdEdit);
            this.psdConfirmEdit = this.FindViewById<EditText>(Resource.Id.psdConfirmEdit);
            homeBtn.Click += (sender, e) =>
            {
                Finish();
            };
            this.okButton = FindViewById<Button>(Resource.Id.okButton);
            this.okButton.Click += new EventHandler(okButton_Click);
        }

        /// <summary>
        /// The home button and OnResetSuccess both close through this override, so they get the
        /// roll-down exit animation.
        /// </summary>
        public override void Finish()
        {
            base.Finish();
            this.OverridePendingTransition(Resource.Animation.anim_nothing, Resource.Animation.roll_down);
        }

        async private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The button is disabled while the request runs; the finally block re-enables it
                // on success and on failure alike.
                this.okButton.Enabled = false;
                // The raw texts are compared without trimming, so a trailing space makes them
                // differ. A mismatch is thrown as an OperationException and shown as an error
                // toast, the same way as a server failure.
                if (!this.psdEdit.Text.Equals(this.psdConfirmEdit.Text))
                    throw new OperationException("两次输入不一致");
                APIResult result = await UserBL.GetInstance().ResetPasswordAsync(this.phoneNo, this.psdEdit.Text, this.verifyCode);
                // A nonzero Ret carries the server message into the same error toast.
                if (result.Ret != 0)
                {
                    throw new OperationException(result.Message);
                }
                new MyAltertDialogBuilder(this).ShowNoCancel("重置密码成功", OnResetSuccess, true);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Error);
            }
            finally
            {
                this.okButton.Enabled = true;
            }
        }
        private void OnResetSuccess()
        {
            try
            {
                // Called with empty strings for its three text arguments and with ClearTop; the
                // activity then finishes itself.
                IntentUtil.RunToLoginActivity(this, "", "", "", ActivityFlags.ClearTop);
                this.Finish();
            }
            catch(Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }
    }
}
