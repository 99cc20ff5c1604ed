/*
 * First step of changing the mobile number. It checks the old password and the new number locally
 * and requests a verification code. It then opens MyDetailGetCodeActivity for a result, passing
 * the number and whether it equals lastInputNo. When that screen returns Ok, this one hands the
 * new number to its own caller and closes.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;
using SELVADEX.BL;
using JG.AppCore;
using BasedComs.Droid.ToolTips;
using Android.Graphics;
using Android.Content.PM;
using Android.Text;
using Android.Content.Res;

namespace SELVADEX.APP
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Label = "My Activity")]
    public class MyDetailInputPhoActivity : BaseProtectedActivity
    {
        /// <summary>
        /// Compared with the entered number. When they are equal, no new code is requested, and
        /// IsSameKey tells the next screen not to restart its countdown.
        /// </summary>
        private string lastInputNo = string.Empty;

        /// <summary>
        /// Request code used to launch the code screen and matched in OnActivityResult.
        /// </summary>
        const int VeryfyCodeRequest = 1;

        private HomeButton homeBtn;

        private EditText psdInput;//密码输入框
        private EditText phoNoInput;//手机号输入框
        private Button nextBtn;//下一步

        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);
                SetContentView(Resource.Layout.MyDetailInputPhoLayout);

                FindViews();
            }
            catch (Exception ex)
            {
                new MyAltertDialogBuilder(this).ShowNoCancel("初始化错误!", () => Finish(), false);
            }
        }

        private void FindViews()
        {
            homeBtn = FindViewById<HomeButton>(Resource.Id.homeBtn);
            homeBtn.Click += (param0, param1) =>
            {
                Finish();
            };

            psdInput = FindViewById<EditText>(Resource.Id.psdInput);
            phoNoInput = FindViewById<EditText>(Resource.Id.phoNoInput);

            nextBtn = FindViewById<Button>(Resource.Id.nextBtn);
            nextBtn.Click += nextBtn_Click;
        }

        //点击跳转下一个界面
        private async void nextBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Re-enabled in finally on every path, including after the next screen is
                // launched.
                nextBtn.Enabled = false;

                // Checks run in order: password present, number present, number differs from
                // CurrUser.MobileNo, number format, then password. The first failure is thrown,
                // shown as a toast, and nothing is sent.
                if (string.IsNullOrEmpty(psdInput.Text))
                    throw new OperationException("请输入原密码");

                if (string.IsNullOrEmpty(phoNoInput.Text))
                    throw new OperationException("请输入新手机号");

                if (AppData.Main.CurrUser.MobileNo.Equals(phoNoInput.Text))
                    throw new OperationException("手机号不能与当前号码相同");

                string errorMsg = string.Empty;
                if (!UserBL.GetInstance().IsMobileNo(phoNoInput.Text, out errorMsg))
                    throw new OperationException(errorMsg);

                // The trimmed input is encoded by UserBL.EncodePassword and compared with the
                // stored AppData.Main.UserToken.Password, with no server call.
                if (!UserBL.EncodePassword(psdInput.Text.Trim()).Equals(AppData.Main.UserToken.Password))
                    throw new OperationException("原密码输入不正确");

                if (!lastInputNo.Equals(phoNoInput.Text))
                {
                    APIResult result = await VerifyCodeBL.GetInstance().GetVerifyCodeAsync(VerifyCodeType.modPhoneNo,
                       Util.DeviceUUID(this),//strMobileToken算法
                       phoNoInput.Text,
                       "");

                    // A non-zero Ret stops here, so the code screen is not opened.
                    if (result.Ret != 0)
                        throw new OperationException(result.Message);
                }

                RunToGetCode();
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
            finally
            {
                nextBtn.Enabled = true;
            }
        }

        private void RunToGetCode()
        {
            Intent intent = new Intent(this, typeof(MyDetailGetCodeActivity));
            intent.PutExtra("PhoneNoKey", phoNoInput.Text);
            // MyDetailGetCodeActivity inverts this flag into isResetCountDown.
            intent.PutExtra("IsSameKey", lastInputNo.Equals(phoNoInput.Text));
            StartActivityForResult(intent, VeryfyCodeRequest);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            try
            {
                base.OnActivityResult(requestCode, resultCode, data);

                // A cancelled code screen leaves this one open, so the user can try again.
                if (resultCode != Result.Ok)
                    return;

                if (requestCode == VeryfyCodeRequest)
                {
                    Intent intent = new Intent();
                    // The caller reads the new number under StringExtraReturnKey.
                    intent.PutExtra("StringExtraReturnKey", phoNoInput.Text);
                    SetResult(Result.Ok, intent);
                    Finish();
                }

            }
            catch (System.Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
        }

        /// <summary>
        /// Applies the slide animation to both the back button and the successful return.
        /// </summary>
        public override void Finish()
        {
            base.Finish();
            OverridePendingTransition(Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
        }
    }
}
