/*
 * Lets the signed-in user submit a new value for the account field labelled Constant.XZHString,
 * then closes with an Ok result. On start it warns that this value can be changed only once. The
 * save button stays hidden until the input has text. A tap disables the button, shows a progress
 * dialog and awaits UserBL. On success it updates AppData.Main.CurrUser and finishes; on failure
 * it shows the error as a toast and re-enables the button.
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
    [Activity( ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class MineDetailAlterCodeActivity : BaseProtectedActivity
    {

        HomeButton homeBtn;
        EditText input;
        Button saveBtn;
        TextView tipLabel;
        /// <summary>
        /// Any exception during setup, including a missing view id, shows a dialog that cannot be
        /// cancelled and whose button finishes the activity, so a half-built screen is not left
        /// usable.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                // FindViews looks up the minedetailalterpsd_* ids in this layout. If one is
                // absent, FindViewById returns null and the next event subscription throws into
                // the catch below.
                SetContentView(Resource.Layout.MineDetailAlterPsdFrom);
                FindViews();
                BasedComs.Droid.ToolTips.MyAltertDialogBuilder builder = new BasedComs.Droid.ToolTips.MyAltertDialogBuilder(this);
                builder.ShowNoCancel(string.Format("提示：{0}只能修改一次。",Constant.XZHString),true);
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
            input = FindViewById<EditText>(Resource.Id.minedetailalterpsd_edit3);
            input.TextChanged += input_TextChanged;
            saveBtn = FindViewById<Button>(Resource.Id.minedetailalterpsd_okBtn);
            saveBtn.Click += saveBtn_Click;
            // Gone rather than Invisible, so the hidden button takes no layout space until
            // input_TextChanged shows it.
            saveBtn.Visibility = ViewStates.Gone; 
            tipLabel = FindViewById<TextView>(Resource.Id.minedetailalterepsd);
            tipLabel.Text = Constant.XZHString + ":";
        }

        /// <summary>
        /// Runs on every edit, so the button's visibility always follows whether the box is empty.
        /// Deleting all text hides it again.
        /// </summary>
        void input_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(this.input.Text))
                {
                    saveBtn.Visibility = ViewStates.Gone;
                }
                else
                {
                    saveBtn.Visibility = ViewStates.Visible;
                }
            }
            catch (Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), BasedComs.Droid.ToolTips.MessageType.Info);
            }
        }

        private async void saveBtn_Click(object sender, EventArgs e)
        {
            BasedComs.Droid.ToolTips.MsgDialog dig = null;
            try
            {
                // Disabled before the await so a second tap cannot start a second request while
                // the first is pending.
                saveBtn.Enabled = false;
                dig = BasedComs.Droid.ToolTips.MsgDialog.Builder(this);
                dig.ShowProgress("正在提交...");
                string userCode = this.input.Text;
                APITResult<bool> ret = await UserBL.GetInstance().ChangeUserCodeAsync(userCode);
                // A non-success result becomes an exception carrying the server message, so server
                // refusals and network errors share the one toast in the catch.
                if (ret.Ret != APIResult.ResultSuccess)
                {
                    throw new OperationException(ret.Message);
                }
                // The cached user object changes only after the server confirms, so a failed call
                // leaves the local code as it was.
                AppData.Main.CurrUser.UserCode = userCode;
                BasedComs.Droid.ToolTips.MsgToast.ShowToast(this, "修改成功");
                // Set before Finish so that a caller which started this activity for a result
                // receives Ok.
                SetResult(Result.Ok);
                Finish();
            }
            catch (Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), BasedComs.Droid.ToolTips.MessageType.Info);
            }
            finally
            {
                dig.Hide();
                // Re-enabled on every path. After a failure the user can edit and retry without
                // reopening the screen.
                saveBtn.Enabled = true;
            }
        }

        /// <summary>
        /// Every exit goes through here: the home button, a successful save and the init-error
        /// dialog. All of them therefore play the same exit animation, which must be set right
        /// after base.Finish to take effect.
        /// </summary>
        public override void Finish()
        {
            base.Finish();
            OverridePendingTransition(Resource.Animation.zhuansanjin, Resource.Animation.zhuansanchu2);
        }
    }
}
