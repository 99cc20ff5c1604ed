/*
 * Shows the screen where the user enters a four-character SMS verification code, either to
 * register or to retrieve a password, using the phone number and purpose passed in by
 * UserInputPhoNoActivity. OnCreate builds the views, reads the intent extras, starts the resend
 * countdown and registers an SMS content observer, whose handler writes any received code into the
 * input field. The countdown helper calls OnTick and OnFinish on this activity to label and
 * re-enable the resend button, and the resend handler requests a new code and then restarts the
 * countdown. Pressing next checks the code with the server and, only on a zero result, opens the
 * registration or set-password screen with the code, purpose and number.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using BasedComs.Droid.ToolTips;
using JG.AppCore;
using Android.Text;
using SELVADEX.BL;
using Android.Content;
using Android.Runtime;
using Android.Telephony;

namespace SELVADEX.APP
{
    [Activity(Label = "My Activity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class UserGetCodeActivity : BaseActivity, ICountDownTimerListener
    {
        HomeButton homeBtn;
        EditText codeEdit;
        Button reGetBtn;
        Button nextBtn;
        TextView getCodeInfomation;
        /// <summary>
        /// Intent extra key under which the entered code is passed to the next screen.
        /// </summary>
        public static string CodeKey = "CodeKey";
        int type;
        string phoNoString;
        /// <summary>
        /// True when the previous screen reported a different number from last time, so the
        /// countdown starts afresh; false lets a running countdown continue.
        /// </summary>
        public bool isResetCountDown = false;
        Handler mHandler;
        SMSContentObserver smsObserver;
        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);

                SetContentView(Resource.Layout.GetCode);
                InitViews();
                InitDatas();
                RegistSmsObserver();
            }
            catch (Exception ex)
            {
                // Any failure during setup shows a non-cancellable error dialog whose action
                // closes the screen, since views or extras may be only partly set up.
                MyAltertDialogBuilder.Builder(this).ShowNoCancel(this.GetString(Resource.String.errorTipInitView), () =>
                {
                    this.Finish();
                }, false);
            }

        }

        /// <summary>
        /// 注册短信内容观察者
        /// </summary>
        private void RegistSmsObserver()
        {
            // The handler runs HandleSmsObserverResult for each message the observer sends, so the
            // edit field is written from the handler callback rather than from the observer.
            mHandler = new Handler(HandleSmsObserverResult);
            smsObserver = new SMSContentObserver(this, mHandler);
            // Watches the SMS provider URI with descendants included, so changes under it notify
            // the observer.
            this.ContentResolver.RegisterContentObserver(Android.Net.Uri.Parse("content://sms/"), true, smsObserver);
        }
        /// <summary>
        /// 短信获取结果处理
        /// </summary>
        /// <param name="msg"></param>
        public void HandleSmsObserverResult(Message msg)
        {
            // Only messages tagged with the observer's code identifier are used, and their Obj
            // must then hold the code as a string.
            if (msg.What == SMSContentObserver.CodeWhat)
            {
                var code = (string)msg.Obj;

                // Setting the text fires codeEdit_TextChanged, which enables next for a
                // four-character code; the cursor is then moved to the end.
                codeEdit.Text = code;
                codeEdit.SetSelection(codeEdit.Text.Length);
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Stops SMS change notifications from reaching this activity once it is destroyed.
            this.ContentResolver.UnregisterContentObserver(smsObserver);
        }
        private void InitDatas()
        {
            type = Intent.GetIntExtra(UserInputPhoNoActivity.InputPhoNoTypeKey, (int)InputPhoNoType.UserRegist);
            phoNoString = Intent.GetStringExtra(UserInputPhoNoActivity.PhoneNoKey);
            // The extra defaults to true, so a missing value means no reset; for example, a
            // changed number sends false, which gives isResetCountDown true.
            isResetCountDown = !Intent.GetBooleanExtra(UserInputPhoNoActivity.IsNoSameKey, true);
            StartCountDownTask();


            getCodeInfomation.Text = string.Format("{0}{1}{2}",
                this.GetString(Resource.String.getCodeInfomationFirstText),
                Intent.GetStringExtra(UserInputPhoNoActivity.PhoneNoKey),
                this.GetString(Resource.String.getCodeInfomationLastText));

            SetTitleVaule(type);
        }


        private void StartCountDownTask()
        {
            // When an old countdown is continued but has already ended, OnFinish is called
            // directly so the resend button is labelled and enabled at once.
            if (!isResetCountDown)
            {
                if (!MyCountDownTimerUtil.IsRunning())
                {
                    OnFinish();
                }
            }
            // Runs for 60000 ms with a tick every 1000 ms, reporting to this activity's OnTick and
            // OnFinish.
            MyCountDownTimerUtil.StartCountDownTimer(isResetCountDown, 60000, 1000, this);
        }

        /// <summary>
        /// Unknown purposes leave the title unchanged.
        /// </summary>
        private void SetTitleVaule(int type)
        {
            switch (type)
            {
                case (int)InputPhoNoType.UserRegist:
                    homeBtn.TitleString = this.GetString(Resource.String.tvUserRegist);
                    break;
                case (int)InputPhoNoType.User_RETRIEVE_PASSWORD:
                    homeBtn.TitleString = this.GetString(Resource.String.tvRetrieveUserPassword);
                    break;
                default:
                    break;
            }
        }

        private void InitViews()
        {
            homeBtn = FindViewById<HomeButton>(Resource.Id.homeBtn);
            homeBtn.Click += delegate
            {
                this.Finish();
            };
            codeEdit = FindViewById<EditText>(Resource.Id.tvCode);
            codeEdit.TextChanged += codeEdit_TextChanged;

            reGetBtn = FindViewById<Button>(Resource.Id.reGetBtn);
            reGetBtn.Click += reGetBtn_Click;
            nextBtn = FindViewById<Button>(Resource.Id.nextBtn);
            nextBtn.Click += nextBtn_Click;

            getCodeInfomation = FindViewById<TextView>(Resource.Id.informationAboutGetCode);
        }

        private async void nextBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Disabled while the request runs so the code cannot be submitted twice; the
                // finally block re-enables it whatever the outcome.
                this.nextBtn.Enabled = false;
                //校验短信验证码与手机号的有效性
                APIResult ret = await VerifyCodeBL.GetInstance().ValidateVerifyCodeAsync(phoNoString, this.codeEdit.Text);
                // A null or non-zero Ret counts as a rejection, and throwing sends it down the
                // same log-and-toast path as other errors, carrying the server message.
                if (ret.Ret == null || ret.Ret != 0)
                {
                    throw new OperationException(ret.Message);
                }
                RunNextActivity();
            }
            catch (Exception ex)
            {
                Util.LogException("获取验证码点击下一步异常：", ex);
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
            finally
            {
                this.nextBtn.Enabled = true;
            }
        }
        /// <summary>
        /// Any type other than password retrieval, unknown values included, leads to the
        /// registration screen.
        /// </summary>
        private void RunNextActivity()
        {
            Intent intent = null;
            switch (type)
            {
                case (int)InputPhoNoType.UserRegist:
                    intent = new Intent(this, typeof(UserRegistActivity));
                    break;
                case (int)InputPhoNoType.User_RETRIEVE_PASSWORD:
                    intent = new Intent(this, typeof(UserSetPsdActivity));
                    break;
                default:
                    intent = new Intent(this, typeof(UserRegistActivity));
                    break;
            }
            intent.PutExtra(CodeKey, this.codeEdit.Text);
            intent.PutExtra(UserInputPhoNoActivity.InputPhoNoTypeKey, type);
            intent.PutExtra(UserInputPhoNoActivity.PhoneNoKey, this.phoNoString);
            this.StartActivity(intent);
            // Forward slide animation; Finish uses the mirror pair for going back.
            OverridePendingTransition(Resource.Animation.left_in, Resource.Animation.left_out);
        }
        /// <summary>
        /// 重送验证请求
        /// </summary>      
        private async void reGetBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // After a successful request the button stays disabled, and the restarted
                // countdown's OnFinish enables it again; only the failure path re-enables it here.
                this.reGetBtn.Enabled = false;
                MsgToast.Builder(this).ShowIconToast("已发送请求", MessageType.OK);
                //重新获取验证码
                APIResult ret = await VerifyCodeBL.GetInstance().GetVerifyCodeAsync(type == (int)InputPhoNoType.User_RETRIEVE_PASSWORD ? VerifyCodeType.FindPassword : VerifyCodeType.UserRegister,
                        Util.DeviceUUID(this), phoNoString, "");
                if (ret.Ret == null || ret.Ret != 0)
                {
                    throw new OperationException(ret.Message);
                }
                // Passing true forces a fresh 60-second countdown for the newly sent code.
                MyCountDownTimerUtil.StartCountDownTimer(true, 60000, 1000, this);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
                this.reGetBtn.Enabled = true;
            }
        }

        private void codeEdit_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Next is usable only with exactly four characters; for example, "123" disables it
                // and "1234" enables it.
                this.nextBtn.Enabled = codeEdit.Text.Length == 4;
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
        }

        public override void Finish()
        {
            base.Finish();
            OverridePendingTransition(Resource.Animation.right_in, Resource.Animation.right_out);
        }

        public void OnFinish()
        {
            this.reGetBtn.Text = GetString(Resource.String.btnRegetCode);
            this.reGetBtn.Enabled = true;
        }

        public void OnTick(long millisUntilFinished)
        {
            try
            {
                // Shows the whole seconds left followed by the retry text; the cast truncates, so
                // 59000 ms and 59500 ms both show 59.
                this.reGetBtn.Text = string.Format("{0}{1}", (int)(TimeSpan.FromMilliseconds(millisUntilFinished).TotalSeconds),
                    this.GetString(Resource.String.retryAfter));
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
        }
    }
}
