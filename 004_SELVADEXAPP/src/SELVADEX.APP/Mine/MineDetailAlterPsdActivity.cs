/*
 * Changes the user's password from three text boxes: old password, new password and the new
 * password again. The submit button stays invisible until all three are non-empty. On tap it
 * checks locally that the two new entries match, then sends the encoded old password and the new
 * one to UserBL.ChangePasswordAsync. A success closes the screen with a toast. Any mismatch or
 * server refusal is raised as an OperationException and shown as a toast, leaving the screen open
 * for another try.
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

namespace SELVADEX.APP
{
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class MineDetailAlterPsdActivity : BaseProtectedActivity
    {

        HomeButton homeBtn;
        Button okBtn;
        EditText oldPsd, newPsd, newPsdAgain;

        /// <summary>
        /// If layout inflation or view lookup throws, a non-cancellable dialog is shown whose
        /// button closes the activity.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.MineDetailAlterPSFrom);
                FindViews();
            }
            catch (Exception)
            {
                BasedComs.Droid.ToolTips.MyAltertDialogBuilder builder = new BasedComs.Droid.ToolTips.MyAltertDialogBuilder(this);
                builder.ShowNoCancel("初始化错误!", () =>
                {
                    Finish();
                }, false);
            }
        }

        void FindViews()
        {
            homeBtn = FindViewById<HomeButton>(Resource.Id.minedetailalterpsd_homeBtn);
            homeBtn.Click += (_, __) =>
            {
                Finish();
            };
            okBtn = FindViewById<Button>(Resource.Id.minedetailalterpsd_okBtn);
            okBtn.Click += okBtn_Click;
            // Invisible keeps the button's layout space, so the form does not shift when it
            // appears.
            okBtn.Visibility = ViewStates.Invisible;
            oldPsd = FindViewById<EditText>(Resource.Id.minedetailalterpsd_oldpsd);
            newPsd = FindViewById<EditText>(Resource.Id.minedetailalterpsd_newpsd);
            newPsdAgain = FindViewById<EditText>(Resource.Id.minedetailalterpsd_newpsd2);
            // All three boxes share one handler, which re-checks all three fields on any edit
            // rather than only the box that changed.
            oldPsd.TextChanged += edit_TextChanged;
            newPsd.TextChanged += edit_TextChanged;
            newPsdAgain.TextChanged += edit_TextChanged;
        }

        void edit_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            try
            {
                // For example, old "a", new "b" and again "" keeps the button hidden. Filling the
                // third box shows it, even if the two new values differ; that is caught on submit.
                if (string.IsNullOrEmpty(this.oldPsd.Text) || string.IsNullOrEmpty(this.newPsd.Text) || string.IsNullOrEmpty(this.newPsdAgain.Text))
                {
                    okBtn.Visibility = ViewStates.Invisible;
                }
                else
                {
                    okBtn.Visibility = ViewStates.Visible;
                }
            }
            catch (Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), BasedComs.Droid.ToolTips.MessageType.Info);
            }
        }

        private async void okBtn_Click(object sender, EventArgs e)
        {
            BasedComs.Droid.ToolTips.MsgDialog dlg = null;
            try
            {
                okBtn.Enabled = false;
                // The mismatch check runs before the progress dialog is created, so dlg can still
                // be null when the finally block runs.
                if (!newPsd.Text.Equals(newPsdAgain.Text))
                {
                    // Compared with string.Equals, so "Abc" and "abc" count as different entries.
                    throw new OperationException("两次输入的新密码不一致！");
                }
                dlg = BasedComs.Droid.ToolTips.MsgDialog.Builder(this);
                dlg.ShowProgress("正在提交...");
                // Only the old password passes through EncodePassword here. The new one is sent
                // exactly as typed.
                string oldPass = UserBL.EncodePassword(oldPsd.Text);
                APIResult ret = await UserBL.GetInstance().ChangePasswordAsync(oldPass, newPsd.Text);
                // A non-success result is turned into an exception with the server's message, so
                // it shares the toast path with local errors.
                if (ret.Ret != APIResult.ResultSuccess)
                {
                    throw new OperationException(ret.Message);
                }
                BasedComs.Droid.ToolTips.MsgToast.ShowToast(this, "修改成功");
                Finish();
            }
            catch (Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), BasedComs.Droid.ToolTips.MessageType.Info);
            }
            finally
            {
                // Runs after a success, a mismatch or a failed call alike. The null check covers
                // the mismatch path, where no dialog was created.
                okBtn.Enabled = true;
                if (dlg != null)
                {
                    dlg.Hide();
                }
            }
        }

        /// <summary>
        /// The home button, a successful change and the init-error dialog all close through here,
        /// so each uses the same exit animation.
        /// </summary>
        public override void Finish()
        {
            base.Finish();
            OverridePendingTransition(Resource.Animation.zhuansanjin, Resource.Animation.zhuansanchu2);
        }
    }
}
