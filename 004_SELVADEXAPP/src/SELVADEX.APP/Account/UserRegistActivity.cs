/*
 * Completes registration for a phone number checked on earlier screens. The phone number and
 * verification code arrive as intent extras. The region is pre-filled by a lookup on the phone
 * number. The user supplies name, gender, password and the value in ucCodeEdit. Pressing OK
 * validates the form; if the region was filled automatically, the user is first sent to
 * SelectRegionActivity, and its result runs the OK handler again to submit. A successful
 * registration opens LoginActivity with the phone number and password for automatic sign-in.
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
    /// 完善用户信息
    /// </summary>
    [Activity( ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class UserRegistActivity : BaseActivity
    {
        private HomeButton homeBtn;
        private Button okBtn;
        private string phoStr = string.Empty;
        private string codeStr = string.Empty;
        private EditText confirmPsdEdit;
        private EditText psdEdit;
        private EditText nameEdit;
        private EditText ucCodeEdit;
        private TextView regionText;
        private RadioButton rbIdMale;
        private RadioButton rbIdFemale;
        /// <summary>
        /// Set to 1 only by a successful lookup in InitDatas and back to 0 whenever a region comes
        /// back from SelectRegionActivity; while it is 1, OK opens the region picker instead of
        /// registering.
        /// </summary>
        int IsGetAreaAuto = 0;    //用于标识是否通过手机号码来获得地区，1，通过手机来区别，0，手动选择地区
        short RegionType;
        /// <summary>
        /// Set to 1 when OK was pressed while the region was auto-filled, so that OnActivityResult
        /// submits again once a region is returned.
        /// </summary>
        int IsClickOK = 0;        //标识是否点击了OK按钮
        /// <summary>
        /// Region sent to RegisterUserAsync; it stays 0 if neither the lookup nor the picker
        /// supplied one.
        /// </summary>
        long regionId;
        String ReginName = "";
        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);

                SetContentView(Resource.Layout.UserRegistLayout);
                InitViews();
                InitDatas();
            }
            catch (Exception ex)
            {
                // Any failure while loading the layout, wiring views or starting the data load
                // shows a dialog with no cancel option whose confirm action closes the activity.
                new MyAltertDialogBuilder(this).ShowNoCancel("初始化错误!", Finish, false);
            }
        }

        private void InitViews()
        {
            this.homeBtn = this.FindViewById<HomeButton>(Resource.Id.homeBttoun);
            homeBtn.Click += (sender, e) => { Finish(); };
            this.okBtn = FindViewById<Button>(Resource.Id.okButton);
            this.okBtn.Click += new EventHandler(okBtn_Click);
            this.rbIdMale = FindViewById<RadioButton>(Resource.Id.rbIdMale);
            this.rbIdFemale = FindViewById<RadioButton>(Resource.Id.rbIdFemale);

            this.confirmPsdEdit = this.FindViewById<EditText>(Resource.Id.confirmPsdEdit);
            this.psdEdit = this.FindViewById<EditText>(Resource.Id.psdEdit);
            this.nameEdit = this.FindViewById<EditText>(Resource.Id.nameEdit);
            this.ucCodeEdit = this.FindViewById<EditText>(Resource.Id.ucCodeEdit);
            this.regionText = FindViewById<TextView>(Resource.Id.regionText);
            this.regionText.Click += regionText_Click;
        }
        /// <summary>
        /// Passes the current region state to the picker so it can start from the auto-detected
        /// region; the answer arrives in OnActivityResult under RegionRequestCode.
        /// </summary>
        public void RunToSelectRegion()
        {
            Intent theIntent = new Intent(this, typeof(SelectRegionActivity));
            theIntent.PutExtra("IsGetAreaAuto", IsGetAreaAuto);
            theIntent.PutExtra("regionId", regionId);
            theIntent.PutExtra("RegionType", RegionType);
            theIntent.PutExtra("ReginName", ReginName);
            StartActivityForResult(theIntent, SelectRegionActivity.RegionRequestCode);
        }

        private void regionText_Click(object sender, EventArgs e)
        {
            try
            {
                RunToSelectRegion();
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Android.App.Result resultCode, Intent data)
        {
            try
            {
                base.OnActivityResult(requestCode, resultCode, data);
                // A cancelled picker leaves the current region and both flags untouched, so a
                // pending OK press stays pending.
                if (resultCode != Result.Ok)
                {
                    return;
                }
                if (requestCode == SelectRegionActivity.RegionRequestCode)
                {      //返回区域
                    regionId = data.GetLongExtra(SelectRegionActivity.RegionIDKey, 0);
                    regionText.Text = data.GetStringExtra(SelectRegionActivity.RegionNameKey);
                    // Clearing the flag here is what lets the repeated OK press reach the
                    // registration branch instead of opening the picker again.
                    IsGetAreaAuto = 0;
                    if (IsClickOK == 1)
                    {
                        // Example: the lookup succeeds (IsGetAreaAuto 1), the user taps OK,
                        // IsClickOK becomes 1 and the picker opens; the user picks a region, this
                        // block sets IsGetAreaAuto to 0 and calls the handler, which validates
                        // again and registers.
                        this.okBtn_Click(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }
        /// <summary>
        /// OnCreate does not await this method; after the region lookup completes it fills the
        /// region text and marks the region as auto-filled. Any failure, including a result whose
        /// Data is null, is swallowed, so the region must then be chosen by hand.
        /// </summary>
        async private void InitDatas()
        {
            this.codeStr = Intent.GetStringExtra(UserGetCodeActivity.CodeKey);
            this.phoStr = Intent.GetStringExtra(UserInputPhoNoActivity.PhoneNoKey);
            try
            {
                APITResult<Region> result = await PBBL.GetInstance().GetRegionByMobileAsync(this.phoStr);
                Region region = result.Data;
                regionId = region.RegionID;
                ReginName = region.FullRegionName;
                regionText.Text = ReginName;
                IsGetAreaAuto = 1;
                RegionType = region.RegionType;
            }
            catch (Exception ex)
            {
                //自动获取地区失败就不管了
            }
        }
        /// <summary>
        /// Checks the fields in order and stops at the first failure, showing the message on the
        /// offending field. The name is trimmed before its 2–10 character range is checked, so "  A
        /// " counts as 1 character and is rejected. Both passwords must pass UserBL.IsPassword,
        /// whose error text is shown as is, and must then match exactly after trimming.
        /// </summary>
        private bool IsInputValidate()
        {
            /// 用户名
            String name = this.nameEdit.Text.Trim();
            if (string.IsNullOrEmpty(name))
            {
                AppUtil.ShowErrorTip(this.nameEdit, "请输入姓名");
                return false;
            }
            if (name.Trim().Length < 2)
            {
                AppUtil.ShowErrorTip(this.nameEdit, "输入的用户名过短（2-10位）");
                return false;
            }
            if (name.Trim().Length > 10)
            {
                AppUtil.ShowErrorTip(this.nameEdit, "输入的用户名过长(2-10位)");
                return false;
            }
            /// 密码
            String psd = this.psdEdit.Text.Trim();
            String conPsd = this.confirmPsdEdit.Text.Trim();
            if (string.IsNullOrEmpty(psd))
            {
                AppUtil.ShowErrorTip(this.psdEdit, "请输入密码");
                return false;
            }
            string error;
            if (!UserBL.GetInstance().IsPassword(psd, out error))
            {
                AppUtil.ShowErrorTip(this.psdEdit, error);
                return false;
            }
            if (string.IsNullOrEmpty(conPsd))
            {
                AppUtil.ShowErrorTip(this.confirmPsdEdit, "请输入确认密码");
                return false;
            }
            if (!UserBL.GetInstance().IsPassword(conPsd, out error))
            {
                AppUtil.ShowErrorTip(this.confirmPsdEdit, error);
                return false;
            }
            if (!psd.Equals(conPsd))
            {
                AppUtil.ShowErrorTip(this.psdEdit, "两次输入的密码不一致");
                return false;
            }
            return true;
        }
        /// <summary>
        /// 注册按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        async private void okBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The button stays disabled for the whole call, including the awaited
                // registration, and the finally block re-enables it on every path.
                this.okBtn.Enabled = false;
                if (IsInputValidate())
                {
                    if (IsGetAreaAuto == 1)
                    {
                        IsClickOK = 1;
                        RunToSelectRegion();
                    }
                    else
                    {
                        String pwd = psdEdit.Text.Trim();
                        // Gender is Female whenever the male button is not checked. The password
                        // sent is the trimmed value, the same one later handed to the login
                        // screen.
                        APITResult<User> result = await UserBL.GetInstance().RegisterUserAsync(phoStr, codeStr, this.ucCodeEdit.Text, this.nameEdit.Text, this.rbIdMale.Checked ? Gender.Male : Gender.Female, pwd, regionId);
                        // A nonzero Ret is turned into an exception so that the catch block shows
                        // the server message in the shared toast.
                        if (result.Ret != 0)
                        {
                            throw new OperationException(result.Message);
                        }
                        new MyAltertDialogBuilder(this).ShowNoCancel("注册成功",
                        () =>
                        {
                            //跳转到登录界面
                            Intent intent = new Intent(this, typeof(LoginActivity));
                            // The login screen is started with ClearTop and gets the phone number
                            // and password as extras for automatic sign-in; this activity finishes
                            // after starting it.
                            intent.AddFlags(ActivityFlags.ClearTop);
                            intent.PutExtra(LoginActivity.UserNameKey, this.phoStr);
                            intent.PutExtra(LoginActivity.LoginTypeKey, "autologin");
                            intent.PutExtra(LoginActivity.LoginTypeStrKey, "autologin");
                            intent.PutExtra(LoginActivity.PasswordKey, pwd);
                            this.StartActivity(intent);
                            OverridePendingTransition(Resource.Animation.base_in_down, Resource.Animation.base_anim_noanim); ;
                            this.Finish();
                        }, true);
                    }
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(JG.AppCore.ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
            finally
            {
                this.okBtn.Enabled = true;
            }
        }
    }
}
