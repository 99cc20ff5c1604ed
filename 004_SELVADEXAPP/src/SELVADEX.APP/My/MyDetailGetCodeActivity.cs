/*
 * Second step of changing the account mobile number. It takes the new number from the intent,
 * accepts a four-character code and submits both through ChangeMobileNoAsync. A shared
 * MyCountDownTimerUtil runs a 60-second resend countdown and reports through OnTick and OnFinish
 * into reGetBtn's label. IsSameKey decides whether that countdown restarts or carries on. An SMS
 * content observer, registered in OnCreate and unregistered in OnDestroy, posts code text through
 * a Handler into codeEdit. On success the caller receives Result.Ok.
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

namespace SELVADEX.APP
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Label = "My Activity")]
    public class MyDetailGetCodeActivity : BaseProtectedActivity, ICountDownTimerListener
    {
        private HomeButton homeBtn;
        private EditText codeEdit;
        private Button reGetBtn;
        private Button nextBtn;
        private TextView getCodeInfomation;

        private string phoNoString;
        /// <summary>
        /// Derived from IsSameKey: a caller passing true, or passing nothing since the default is
        /// true, gives false, so the running countdown is kept.
        /// </summary>
        public bool isResetCountDown; //是否重新获取验证码

        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);
                SetContentView(Resource.Layout.MyDetailGetCodeLayout);

                InitViews();

                InitDatas();

                // Registered after InitViews because the handler writes into codeEdit.
                RegistSmsObserver();
            }
            catch (Exception eUpdatePwd)
            {
                // Any setup failure shows a dialog without a cancel option, whose action finishes
                // the activity.
                new MyAltertDialogBuilder(this).ShowNoCancel("初始化错误!", () => Finish(), false);
            }

        }

        private Handler mHandler;
        private SMSContentObserver smsObserver;
        // 注册短信变化监听
        private void RegistSmsObserver()
        {
            // Built without an explicit Looper, so it binds to the UI thread running OnCreate, and
            // the callback may touch views.
            mHandler = new Handler(HandleSmsObserverResult);
            //初始化短信观察者
            smsObserver = new SMSContentObserver(this, mHandler);
            //注册内容观察者
            ContentResolver.RegisterContentObserver(
            Android.Net.Uri.Parse("content://sms/"), true, smsObserver);
        }

        public void HandleSmsObserverResult(Message msg)
        {
            // Only messages tagged CodeWhat are handled, and their Obj is cast to string.
            if (msg.What == SMSContentObserver.CodeWhat)
            {
                string content = (string)msg.Obj;
                // Setting Text raises codeEdit_TextChanged, which enables nextBtn when the text is
                // four characters.
                codeEdit.Text = content;
                codeEdit.SetSelection(codeEdit.Text.Length);
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            //解注册数据库短信观察者
            ContentResolver.UnregisterContentObserver(smsObserver);
        }

        private void InitViews()
        {
            homeBtn = FindViewById<HomeButton>(Resource.Id.homeBtn);
            homeBtn.Click += (param0, param1) =>
            {
                Finish();
            };

            codeEdit = FindViewById<EditText>(Resource.Id.codeEdit);
            codeEdit.TextChanged += codeEdit_TextChanged;

            reGetBtn = FindViewById<Button>(Resource.Id.reGetBtn);
            reGetBtn.Click += reGetBtn_Click;

            nextBtn = FindViewById<Button>(Resource.Id.nextBtn);
            nextBtn.Text = "完成";
            nextBtn.Click += nextBtn_Click;

            getCodeInfomation = FindViewById<TextView>(Resource.Id.getCodeInfomation);
        }

        private void InitDatas()
        {
            phoNoString = Intent.GetStringExtra("PhoneNoKey");
            isResetCountDown = !Intent.GetBooleanExtra("IsSameKey", true);

            getCodeInfomation.Text = string.Format("{0}{1}{2}", GetString(Resource.String.vfcodesend), phoNoString, GetString(Resource.String.vfcodeInputTip));

            homeBtn.TitleString = GetString(Resource.String.backto);

            StartCountDownTask();
        }

        private void StartCountDownTask()
        {
            // If this screen should not restart the countdown and none is running, OnFinish runs
            // first to show the retry label and enable reGetBtn.
            if (!isResetCountDown && !MyCountDownTimerUtil.IsRunning())
            {
                OnFinish();
            }

            // 60000 ms in total with 1000 ms ticks, and this activity as the listener.
            MyCountDownTimerUtil.StartCountDownTimer(isResetCountDown, 60000, 1000, this);
        }

        //点击确认修改
        private async void nextBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Disabled for the request and re-enabled in finally, on failure and on success
                // alike.
                nextBtn.Enabled = false;

                APITResult<bool> result = await UserBL.GetInstance().ChangeMobileNoAsync(phoNoString, codeEdit.Text);
                if (result.Ret != 0)
                    throw new OperationException(result.Message);

                SetResult(Result.Ok);
                MsgToast.ShowToast(this, "修改成功", ToastLength.Short);
                Finish();
            }
            catch (System.Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
            finally
            {
                nextBtn.Enabled = true;
            }
        }

        private async void reGetBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The "sent" toast appears before the request is made, so it shows even if the
                // request then fails.
                reGetBtn.Enabled = false;

                MsgToast.Builder(this).ShowIconToast("已发送请求", MessageType.OK);

                APIResult result = await VerifyCodeBL.GetInstance().GetVerifyCodeAsync(VerifyCodeType.modPhoneNo,
                    Util.DeviceUUID(this),//strMobileToken算法
                    phoNoString,
                    "");

                if (result.Ret != 0)
                    throw new OperationException(result.Message);

                // After a successful send the countdown is always restarted (reset true).
                MyCountDownTimerUtil.StartCountDownTimer(true, 60000, 1000, this);
            }
            catch (System.Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
            finally
            {
                // reGetBtn is enabled only when no timer is running, so after a successful send it
                // stays disabled until OnFinish.
                reGetBtn.Enabled = !MyCountDownTimerUtil.IsRunning();
            }
        }

        void codeEdit_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            try
            {
                // Length must be exactly 4: "123" and "12345" disable the button, and "1234"
                // enables it.
                nextBtn.Enabled = codeEdit.Text.Length == 4;
            }
            catch (System.Exception ex)
            { }
        }

        #region ICountDownTimerListener 成员 Status

        /// <summary>
        /// Called both by the timer at its end and directly from StartCountDownTask.
        /// </summary>
        public void OnFinish()
        {
            try
            {
                reGetBtn.Text = GetString(Resource.String.retryGet);
                reGetBtn.Enabled = true;
            }
            catch (System.Exception ex)
            { }
        }

        public void OnTick(long millisUntilFinished)
        {
            try
            {
                // Integer division: 59500 ms remaining shows as 59 followed by the resend text.
                reGetBtn.Text = (millisUntilFinished / 1000) + GetString(Resource.String.resendMsg);
            }
            catch (System.Exception ex)
            { }
        }

        #endregion
    }
}
