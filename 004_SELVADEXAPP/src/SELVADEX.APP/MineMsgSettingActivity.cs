/*
 * Edits the user's notification and location-sharing preferences and saves them to the server.
 * OnCreate wires the views, then loads the locally stored UserAppSetting into the checkboxes.
 * Tapping a row frame either toggles its checkbox or opens a sub-editor. Sub-editor results come
 * back through OnActivityResult and are written straight into the shared appSetting object. Only
 * saveBtn_Click copies the checkbox states into that object and sends it. On a successful save it
 * starts or stops the location service to match the share-location choice.
 */
using System;
using Android.App;
using Android.Content;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using BasedComs.Droid.ToolTips;
using JG.AppCore;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait,
        Label = "My Activity")]
    public class MineMsgSettingActivity : BaseProtectedActivity
    {
        /// <summary>
        /// The checkboxes hold the pending on/off choices; appSetting is loaded once in InitValues
        /// and also holds pending time and prompt edits until they are saved.
        /// </summary>
        private HomeButton homeBtn;
        private Button saveBtn;
        private FrameLayout pushAllowFrame;
        private FrameLayout voiceAllowFrame;
        private FrameLayout vibrateAllowFrame;
        private FrameLayout pushTimeFrame;
        private FrameLayout dndPromptFrame;
        private FrameLayout shareLocationFrame;
        private CheckBox pushAllowCheck;
        private CheckBox voiceAllowCheck;
        private CheckBox vibrateAllowCheck;
        private CheckBox shareLocationCheck;
        private TextView smsReNoText;
        private UserAppSetting appSetting;

        /// <summary>
        /// Any failure during setup, including a missing local setting from InitValues, shows a
        /// blocking dialog whose only action closes the page.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);
                SetContentView(Resource.Layout.mine_msg_setting);
                // FindViews must run before InitValues so the CheckedChange handler is already
                // attached when the stored values are assigned.
                FindViews();
                InitValues();
            }
            catch (Exception)
            {
                new MyAltertDialogBuilder(this).ShowNoCancel("初始化错误!", () => Finish(), false);
                return;
            }
        }

        protected override long GetPageId()
        {
            return 4000003;
        }

        /// <summary>
        /// Every click handler is attached here, so this must complete before the user can interact
        /// with the page.
        /// </summary>
        private void FindViews()
        {
            saveBtn = FindViewById<Button>(Resource.Id.MineMsgSetting_Save);
            saveBtn.Click += saveBtn_Click;
            homeBtn = FindViewById<HomeButton>(Resource.Id.MineMsgSetting_Home);
            homeBtn.Click += (sender, e) =>
            {
                Finish();
            };
            FindFrameViews();
            FindCheckViews();
        }
        private void FindFrameViews()
        {
            pushAllowFrame = FindViewById<FrameLayout>(Resource.Id.MineMsgSetting_PushAllowFrame);
            pushAllowFrame.Click += Frame_Click;
            voiceAllowFrame = FindViewById<FrameLayout>(Resource.Id.MineMsgSetting_VoiceAllowFrame);
            voiceAllowFrame.Click += Frame_Click;
            vibrateAllowFrame = FindViewById<FrameLayout>(Resource.Id.MineMsgSetting_VibrateAllowFrame);
            vibrateAllowFrame.Click += Frame_Click;
            pushTimeFrame = FindViewById<FrameLayout>(Resource.Id.MineMsgSetting_PushTimeFrame);
            pushTimeFrame.Click += Frame_Click;
            dndPromptFrame = FindViewById<FrameLayout>(Resource.Id.MineMsgSetting_DndPromptFrame);
            dndPromptFrame.Click += Frame_Click;
            // The do-not-disturb prompt row is hidden, so its Frame_Click branch can only run if
            // this visibility is changed.
            dndPromptFrame.Visibility = ViewStates.Gone;
            shareLocationFrame = FindViewById<FrameLayout>(Resource.Id.MineMsgSetting_ShareLocationFrame);
            shareLocationFrame.Click += Frame_Click;
        }
        /// <summary>
        /// Only the push checkbox gets a handler, because it alone controls the visibility of other
        /// rows.
        /// </summary>
        private void FindCheckViews()
        {
            pushAllowCheck = FindViewById<CheckBox>(Resource.Id.MineMsgSetting_PushAllowCheck);
            pushAllowCheck.CheckedChange += Check_CheckedChange;
            voiceAllowCheck = FindViewById<CheckBox>(Resource.Id.MineMsgSetting_VoiceAllowCheck);
            vibrateAllowCheck = FindViewById<CheckBox>(Resource.Id.MineMsgSetting_VibrateAllowCheck);
            shareLocationCheck = FindViewById<CheckBox>(Resource.Id.MineMsgSetting_ShareLocationCheck);
        }

        /// <summary>
        /// Setting Checked raises CheckedChange when the value changes, so the voice and vibrate
        /// rows follow the stored push flag.
        /// </summary>
        private void InitValues()
        {
            appSetting = UserBL.GetInstance().GetUserAppSettingLocal();
            if (appSetting == null)
            {
                throw new OperationException("获取用户设置信息失败!");
            }
            pushAllowCheck.Checked = appSetting.UAppSettingKey.IsAllowNotifi;
            voiceAllowCheck.Checked = appSetting.UAppSettingKey.IsAllowVoice;
            vibrateAllowCheck.Checked = appSetting.UAppSettingKey.IsAllowVibra;
            shareLocationCheck.Checked = appSetting.UAppSettingKey.ShareLocation;
        }

        /// <summary>
        /// All row frames share this handler and branch on the view Id. Toggling a checkbox here
        /// only changes the screen; nothing is stored until Save.
        /// </summary>
        private void Frame_Click(object sender, EventArgs e)
        {
            try
            {
                FrameLayout target = (FrameLayout)sender;
                if (target.Id == Resource.Id.MineMsgSetting_PushAllowFrame)
                {
                    pushAllowCheck.Checked = !pushAllowCheck.Checked;
                }
                else if (target.Id == Resource.Id.MineMsgSetting_VoiceAllowFrame)
                {
                    voiceAllowCheck.Checked = !voiceAllowCheck.Checked;
                }
                else if (target.Id == Resource.Id.MineMsgSetting_VibrateAllowFrame)
                {
                    vibrateAllowCheck.Checked = !vibrateAllowCheck.Checked;
                }
                else if (target.Id == Resource.Id.MineMsgSetting_PushTimeFrame)
                {
                    // The push-time editor replies through OnActivityResult with
                    // RequestModifyPushTimeCode.
                    RunToSetPushTime();
                }
                else if (target.Id == Resource.Id.MineMsgSetting_DndPromptFrame)
                {
                    // The prompt editor gets a limit of 60 and the current words, and replies
                    // through OnActivityResult with RequestModifyPromptCode.
                    IntentUtil.RunToModifyString(this, GetString(Resource.String.Setting_DndPromptStr), ActivityRequestCode.RequestModifyPromptCode, 60, appSetting.UAppSettingKey.RejectDisturbWords);
                }
                else if (target.Id == Resource.Id.MineMsgSetting_ShareLocationFrame)
                {
                    shareLocationCheck.Checked = !shareLocationCheck.Checked;
                    // The GPS check runs only when sharing is switched on, never when it is
                    // switched off.
                    if (shareLocationCheck.Checked)
                    {
                        CheckGPS();
                    }
                }
            }
            catch (Exception exp)
            {
                MsgToast.Builder(this).ShowTextToast(ExceptionUtil.GetExceptionMsg(exp));
                return;
            }
        }

        /// <summary>
        /// When the GPS provider is off, this sends the user to the system location settings and
        /// falls back to the general settings screen. If neither screen opens, the failure is
        /// ignored and sharing stays checked.
        /// </summary>
        private void CheckGPS()
        {
            LocationManager locationManager = (LocationManager)Application.GetSystemService(Context.LocationService);
            if (!locationManager.IsProviderEnabled(LocationManager.GpsProvider))
            {
                Intent intent = new Intent();
                intent.SetAction("android.settings.LOCATION_SOURCE_SETTINGS");
                // NewTask is added so the settings screen opens in its own task.
                intent.AddFlags(ActivityFlags.NewTask);
                try
                {
                    StartActivity(intent);
                }
                catch (ActivityNotFoundException)
                {
                    intent.SetAction("android.settings.SETTINGS");
                    try
                    {
                        StartActivity(intent);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Copies the checkbox states into appSetting, sends the whole object, and closes the page
        /// only on success. On failure the message is shown and the page stays open with edits
        /// intact; the progress dialog is hidden in every case.
        /// </summary>
        private async void saveBtn_Click(object sender, EventArgs e)
        {
            MsgDialog loadingDia = MsgDialog.Builder(this);
            try
            {
                loadingDia.ShowProgress("保存中...");
                appSetting.UAppSettingKey.IsAllowNotifi = pushAllowCheck.Checked;
                appSetting.UAppSettingKey.IsAllowVoice = voiceAllowCheck.Checked;
                appSetting.UAppSettingKey.IsAllowVibra = vibrateAllowCheck.Checked;
                appSetting.UAppSettingKey.ShareLocation = shareLocationCheck.Checked;
                APIResult ret = await UserBL.GetInstance().SetUserSettingAsync(appSetting);
                // Ret must be exactly 0. Both null and a nonzero code become an exception carrying
                // the server message.
                if (ret.Ret == null || ret.Ret != 0)
                {
                    throw new OperationException(ret.Msg);
                }
                // The location service is started or stopped only after the server accepts the
                // setting.
                if (shareLocationCheck.Checked)
                {
                    ServiceUtil.StartBDLoactionService(this);
                }
                else
                {
                    ServiceUtil.StopBDLoactionScheduleService(this);
                }
                MsgToast.Builder(this).ShowIconToast("保存成功", MessageType.Succ);
                Finish();
            }
            catch (Exception exp)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(exp), MessageType.Info);
            }
            finally
            {
                loadingDia.Hide();
            }
        }

        /// <summary>
        /// Cancelled sub-editors leave appSetting unchanged because of the early return. Accepted
        /// values are stored in appSetting but are only sent when Save is pressed.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            try
            {
                base.OnActivityResult(requestCode, resultCode, data);
                if (resultCode != Result.Ok)
                {
                    return;
                }
                if (requestCode == ActivityRequestCode.RequestModifyPromptCode)
                {
                    // The key must match the one used by the prompt editor.
                    string retTxt = data.GetStringExtra("StringExtraReturnKey");
                    appSetting.UAppSettingKey.RejectDisturbWords = retTxt;
                }
                else if (requestCode == ActivityRequestCode.RequestModifyPushTimeCode)
                {
                    string timeFrom = data.GetStringExtra("TimeFromKey");
                    string timeTo = data.GetStringExtra("TimeToKey");
                    // If the flag is missing it defaults to all day, the same default the time
                    // editor uses.
                    bool isAllDay = data.GetBooleanExtra("IsAllDayKey", true);
                    appSetting.UAppSettingKey.RvMsgTimeFrom = timeFrom;
                    appSetting.UAppSettingKey.RvMsgTimeTo = timeTo;
                    appSetting.UAppSettingKey.IsAllDay = isAllDay;
                }
            }
            catch (Exception exp)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(exp), MessageType.Info);
                return;
            }
        }

        /// <summary>
        /// Passes the current window and all-day flag to SettingPushTimeActivity using the same
        /// keys that OnActivityResult reads back.
        /// </summary>
        private void RunToSetPushTime()
        {
            Intent it = new Intent(this, typeof(SettingPushTimeActivity));
            it.PutExtra("TimeFromKey", appSetting.UAppSettingKey.RvMsgTimeFrom);
            it.PutExtra("TimeToKey", appSetting.UAppSettingKey.RvMsgTimeTo);
            it.PutExtra("IsAllDayKey", appSetting.UAppSettingKey.IsAllDay);
            StartActivityForResult(it, ActivityRequestCode.RequestModifyPushTimeCode);
            OverridePendingTransition(Resource.Animation.abc_slide_in_bottom, Resource.Animation.fade_out);
        }

        /// <summary>
        /// When push is unchecked, the voice and vibrate rows are hidden. Their checkbox values are
        /// still saved as they stand.
        /// </summary>
        private void Check_CheckedChange(object sender, Android.Widget.CompoundButton.CheckedChangeEventArgs e)
        {
            try
            {
                CheckBox target = (CheckBox)sender;
                if (target.Id == Resource.Id.MineMsgSetting_PushAllowCheck)
                {
                    voiceAllowFrame.Visibility = e.IsChecked ? ViewStates.Visible : ViewStates.Gone;
                    vibrateAllowFrame.Visibility = e.IsChecked ? ViewStates.Visible : ViewStates.Gone;
                }
            }
            catch (Exception exp)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(exp), MessageType.Info);
                return;
            }
        }

        /// <summary>
        /// Every exit, including the home button and a successful save, plays the slide-out
        /// animation.
        /// </summary>
        public override void Finish()
        {
            base.Finish();
            OverridePendingTransition(Resource.Animation.push_left_in, Resource.Animation.push_left_out);
        }
    }
}
