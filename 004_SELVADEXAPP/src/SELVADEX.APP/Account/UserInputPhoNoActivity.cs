/*
 * Shows the first step of registration or password retrieval, where the user types an 11-character
 * phone number and asks for an SMS verification code. The next button's handler shows a progress
 * dialog and requests a code unless the number matches the last one used. It packs the outcome
 * into a Message, which HandleMsg processes to hide the dialog and then either open
 * UserGetCodeActivity or show the error. The static keys name the intent extras that this screen
 * and UserGetCodeActivity share. lastInputNo lets the next screen know whether the number changed,
 * and so whether to restart its resend countdown.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using BasedComs.Droid.ToolTips;
using JG.AppCore;
using SELVADEX.BL;
using System.Linq;

namespace SELVADEX.APP
{
    [Activity(Label = "My Activity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class UserInputPhoNoActivity : BaseActivity
    {
        /// <summary>
        /// The extra keys are public so that UserGetCodeActivity and the screens after it read and
        /// write the same names.
        /// </summary>
        public static string PhoneNoKey = "PhoneNoKey";
        public static string InputPhoNoTypeKey/*输入手机号用途*/ = "InputPhoNoTypeKey";
        /// <summary>
        /// 用户是否第一次申请
        /// </summary>
        public static string IsNoSameKey = "IsNoSameKey";
        /// <summary>
        /// Holds the number for which a code was last obtained and the code screen opened; it stays
        /// empty until the first success, so a first attempt with a non-empty number sends a
        /// request.
        /// </summary>
        string lastInputNo = string.Empty;
        #region 私有成员
        /// <summary>
        /// 返回按钮
        /// </summary>
        HomeButton homeBtn;
        /// <summary>
        /// 标题
        /// </summary>
        TextView inputNoTitle;
        /// <summary>
        /// 输入提示信息
        /// </summary>
        TextView inputNoInfoText;
        /// <summary>
        /// 手机号
        /// </summary>
        EditText phoNoEdit;
        /// <summary>
        /// 下一步按钮
        /// </summary>
        Button nextBtn;
        #endregion

        #region 处理后台请求成功/失败 start
        //请求成功
        const int successed = 0;
        //请求返回异常 用对话框提示
        const int dialogException = 1;
        //请求返回异常 用toast提示
        const int toastException = 2;

        Handler handler;
        /// <summary>
        /// 用户注册用户找回密码标识  0 表示用户注册，1表示用户找回密码
        /// </summary>
        int type;
        MsgDialog msgDialog;
        #endregion
        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);

                SetContentView(Resource.Layout.PhoNo);

                InitViews();
                InitDatas();


            }
            catch (Exception ex)
            {
                // Setup failures show a non-cancellable error dialog whose action closes the
                // screen.
                MyAltertDialogBuilder.Builder(this).ShowNoCancel(this.GetString(Resource.String.errorTipInitView), () =>
                {
                    this.Finish();
                }, false);
            }
        }
        /// <summary>
        /// 初始化标题信息
        /// </summary>
        /// <param name="type"></param>
        private void SetTextValues(int type)
        {
            // Unknown purposes leave both texts as they are in the layout.
            switch (type)
            {
                case (int)InputPhoNoType.UserRegist:
                    inputNoInfoText.Text = GetString(Resource.String.inputPhoNoLoginInfoText);
                    inputNoTitle.Text = GetString(Resource.String.tvUserRegist);
                    break;
                case (int)InputPhoNoType.User_RETRIEVE_PASSWORD:
                    inputNoInfoText.Text = GetString(Resource.String.inputPhoNoRegistInfoText);
                    inputNoTitle.Text = GetString(Resource.String.tvRetrieveUserPassword);
                    break;
                default:
                    break;
            }
        }
        private void InitDatas()
        {
            // A number passed in the intent prefills the field, and setting it also runs the
            // length check that enables or disables next.
            var phoNo = Intent.GetStringExtra(PhoneNoKey);
            this.phoNoEdit.Text = phoNo;
            type = Intent.GetIntExtra(InputPhoNoTypeKey, (int)InputPhoNoType.UserRegist);
            SetTextValues(type);
            // The handler is created here, so nextBtn_Click depends on InitDatas having completed.
            handler = new Handler(HandleMsg);
        }


        private void InitViews()
        {
            inputNoInfoText = FindViewById<TextView>(Resource.Id.inputNoInfoText);
            homeBtn = FindViewById<HomeButton>(Resource.Id.homeBtn);
            homeBtn.Click += delegate
            {
                this.Finish();
            };
            inputNoTitle = FindViewById<TextView>(Resource.Id.inputNoTitle);
            phoNoEdit = FindViewById<EditText>(Resource.Id.phoNoEdit);
            phoNoEdit.TextChanged += phoNoEdit_TextChanged;
            nextBtn = FindViewById<Button>(Resource.Id.nextBtn);
            nextBtn.Click += nextBtn_Click;
        }

        private void HandleMsg(Message msg)
        {
            try
            {
                // Every outcome ends the busy state: the button is re-enabled and the progress
                // dialog hidden before the result is acted on.
                this.nextBtn.Enabled = true;
                msgDialog.Hide();
                switch (msg.What)
                {
                    case successed:
                        RunToGetCode();
                        break;
                    case dialogException:
                        // Server rejections appear in a dialog with the server message, while
                        // exceptions caught in nextBtn_Click use a toast.
                        new MyAltertDialogBuilder(this).ShowNoCancel((string)msg.Obj, true);
                        break;
                    case toastException:
                        MsgToast.Builder(this).ShowIconToast((string)msg.Obj, MessageType.Info);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
        }
        private void RunToGetCode()
        {
            Intent intent = new Intent(this, typeof(UserGetCodeActivity));
            intent.PutExtra(PhoneNoKey, phoNoEdit.Text);
            intent.PutExtra(InputPhoNoTypeKey, type);
            // Tells the code screen whether the number is unchanged; for example, the first number
            // sends false so its countdown restarts, and reopening with that same number sends
            // true.
            intent.PutExtra(IsNoSameKey, lastInputNo.Equals(phoNoEdit.Text));
            this.StartActivity(intent);
            OverridePendingTransition(Resource.Animation.left_in, Resource.Animation.left_out);
            // Updated only after navigation, so the comparison just above uses the previous value.
            lastInputNo = phoNoEdit.Text;
        }


        /// <summary>
        /// 下一步
        /// </summary>      
        private async void nextBtn_Click(object sender, EventArgs e)
        {
            Message msg = null;
            try
            {
                this.nextBtn.Enabled = false;
                // The dialog is built on first use and reused by later clicks.
                if (msgDialog == null)
                {
                    msgDialog = MsgDialog.Builder(this);
                }
                msgDialog.ShowProgress("正在获取验证码");
                // For the same number as the last success, no new code is requested and the code
                // screen is reopened directly.
                if (lastInputNo.Equals(phoNoEdit.Text))
                {
                    //如果与上一次的相同，则提示成功
                    msg = Message.Obtain(null, successed);
                }
                else
                {
                    //获取验证码
                    APIResult ret = await VerifyCodeBL.GetInstance().GetVerifyCodeAsync(type == (int)InputPhoNoType.User_RETRIEVE_PASSWORD ? VerifyCodeType.FindPassword : VerifyCodeType.UserRegister,
                            Util.DeviceUUID(this), this.phoNoEdit.Text, "");
                    // A missing or non-zero Ret becomes dialogException, and the server message is
                    // attached either way.
                    msg = Message.Obtain(null, (ret.Ret == null || ret.Ret != 0) ? dialogException : successed);
                    msg.Obj = ret.Message;
                }
            }
            catch (Exception ex)
            {
                msg = Message.Obtain(null, toastException);
                msg.Obj = ex.GetExceptionMsg();
            }
            // Each path above sets msg, and posting it through the handler lets HandleMsg do the
            // UI work after the await.
            handler.SendMessage(msg);
        }
        private void phoNoEdit_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Next is enabled only at exactly 11 characters, so 10 or 12 disable it; no digit
                // check is made here.
                this.nextBtn.Enabled = e.Text.Count() == 11;
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
        }

        protected override void OnDestroy()
        {
            try
            {
                base.OnDestroy();
                // Clears the countdown helper's caches when this screen is destroyed.
                MyCountDownTimerUtil.ClearCaches();
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
        }


        public override void Finish()
        {
            base.Finish();
            // Backward transition, mirroring the left_in and left_out pair used when going
            // forward.
            OverridePendingTransition(Resource.Animation.right_in,
                    Resource.Animation.right_out);
        }


    }
}
