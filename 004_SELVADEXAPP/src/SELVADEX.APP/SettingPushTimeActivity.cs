/*
 * Lets the user choose a daily message-receiving window, with start and end times, or mark it as
 * all day. It reads the current values from the launching intent and shows them. Time-picker
 * dialogs update the stored text and the hour and minute fields. OK returns all three values to
 * the caller as a successful result, while the home button closes without a result.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using BasedComs.Droid.ToolTips;
using JG.AppCore;

namespace SELVADEX.APP
{
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait,
        Label = "My Activity")]
    public class SettingPushTimeActivity : BaseProtectedActivity
    {
        private HomeButton homeBtn;
        private Button okBtn;
        private FrameLayout allDayFrame;
        private FrameLayout startTimeFrame;
        private FrameLayout endTimeFrame;
        private CheckBox allDayCheck;
        private TextView startTimeText;
        private TextView endTimeText;
        /// <summary>
        /// Each "H:mm"-style string is the value returned to the caller. The hour and minute ints
        /// only seed the pickers' initial positions.
        /// </summary>
        private string endTimeStr = string.Empty;
        private string startTimeStr = string.Empty;

        private int endH;
        private int endM;

        private int startH;
        private int startM;
        /// <summary>
        /// FindViews runs before GetExtra so that assigning allDayCheck in GetExtra triggers the
        /// visibility handler.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);
                SetContentView(Resource.Layout.mine_msg_setting_time);
                FindViews();
                GetExtra();
            }
            catch (Exception)
            {
                new MyAltertDialogBuilder(this).ShowNoCancel("初始化错误!", () => Finish(), false);
                return;
            }
        }

        private void FindViews()
        {
            okBtn = FindViewById<Button>(Resource.Id.app_base_head_ok);
            okBtn.Click += okBtn_Click;
            homeBtn = FindViewById<HomeButton>(Resource.Id.MineMsgSettingTime_Home);
            homeBtn.Click += (sender, e) =>
            {
                Finish();
            };
            allDayFrame = FindViewById<FrameLayout>(Resource.Id.MineMsgSettingTime_AllDayFrame);
            allDayFrame.Click += (sender, e) =>
            {
                allDayCheck.Checked = !allDayCheck.Checked;
            };
            startTimeFrame = FindViewById<FrameLayout>(Resource.Id.MineMsgSettingTime_StartTimeFrame);
            startTimeFrame.Click += startTimeFrame_Click;
            endTimeFrame = FindViewById<FrameLayout>(Resource.Id.MineMsgSettingTime_EndTimeFrame);
            endTimeFrame.Click += endTimeFrame_Click;

            allDayCheck = FindViewById<CheckBox>(Resource.Id.MineMsgSettingTime_AllDayCheck);
            allDayCheck.CheckedChange += allDayCheck_CheckedChange;
            startTimeText = FindViewById<TextView>(Resource.Id.MineMsgSettingTime_StartTextView);
            endTimeText = FindViewById<TextView>(Resource.Id.MineMsgSettingTime_EndTextView);
        }

        /// <summary>
        /// Either time string must be parseable by DateTime.Parse. A missing or malformed value
        /// throws here, and OnCreate then shows its blocking error dialog.
        /// </summary>
        private void GetExtra()
        {
            startTimeStr = Intent.GetStringExtra("TimeFromKey");
            endTimeStr = Intent.GetStringExtra("TimeToKey");
            bool isAllDay = Intent.GetBooleanExtra("IsAllDayKey", true);
            startTimeText.Text = startTimeStr;
            endTimeText.Text = endTimeStr;
            // Checking all day hides the time rows through allDayCheck_CheckedChange.
            allDayCheck.Checked = isAllDay;
            DateTime startTime = DateTime.Parse(startTimeStr);
            DateTime endTime = DateTime.Parse(endTimeStr);
            endH = endTime.Hour;
            endM = endTime.Minute;
            startH = startTime.Hour;
            startM = startTime.Minute;
        }

        /// <summary>
        /// Both time strings are returned even when all day is checked, so the caller keeps the
        /// last chosen window.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            try
            {
                Intent data = new Intent();
                data.PutExtra("TimeFromKey", startTimeStr);
                data.PutExtra("TimeToKey", endTimeStr);
                data.PutExtra("IsAllDayKey", allDayCheck.Checked);
                SetResult(Android.App.Result.Ok, data);
                Finish();
            }
            catch (Exception exp)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(exp), MessageType.Info);
                return;
            }
        }

        private void endTimeFrame_Click(object sender, EventArgs e)
        {
            // The final true argument makes the picker use 24-hour mode. Choosing 9 and 5 gives
            // "09:05" through the two-digit padding.
            TimePickerDialog dialog = new TimePickerDialog(this, (sender1, e1) =>
            {
                try
                {
                    endH = e1.HourOfDay;
                    endM = e1.Minute;
                    endTimeStr = string.Format("{0}:{1}",
                        endH.ToString(System.Globalization.CultureInfo.InvariantCulture).PadLeft(2, '0'),
                        endM.ToString(System.Globalization.CultureInfo.InvariantCulture).PadLeft(2, '0'));

                    endTimeText.Text = endTimeStr;
                }
                catch (Exception exp)
                {
                    MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(exp), MessageType.Info);
                    return;
                }
            }, endH, endM, true);
            dialog.Show();
        }

        private void startTimeFrame_Click(object sender, EventArgs e)
        {
            // Same as the end picker: it opens at the current start time and writes a zero-padded
            // 24-hour string.
            TimePickerDialog dialog = new TimePickerDialog(this, (sender1, e1) =>
            {
                try
                {
                    startH = e1.HourOfDay;
                    startM = e1.Minute;
                    startTimeStr = string.Format("{0}:{1}",
                        startH.ToString(System.Globalization.CultureInfo.InvariantCulture).PadLeft(2, '0'),
                        startM.ToString(System.Globalization.CultureInfo.InvariantCulture).PadLeft(2, '0'));
                    startTimeText.Text = startTimeStr;
                }
                catch (Exception exp)
                {
                    MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(exp), MessageType.Info);
                    return;
                }
            }, startH, startM, true);
            dialog.Show();
        }

        /// <summary>
        /// The start and end time rows are shown only while all day is unchecked.
        /// </summary>
        private void allDayCheck_CheckedChange(object sender, Android.Widget.CompoundButton.CheckedChangeEventArgs e)
        {
            try
            {
                startTimeFrame.Visibility = e.IsChecked ? ViewStates.Gone : ViewStates.Visible;
                endTimeFrame.Visibility = e.IsChecked ? ViewStates.Gone : ViewStates.Visible;
            }
            catch (Exception exp)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(exp), MessageType.Info);
                return;
            }
        }

        /// <summary>
        /// Plays the slide-out animation whether the page closes through OK or through the home
        /// button.
        /// </summary>
        public override void Finish()
        {
            base.Finish();
            OverridePendingTransition(Resource.Animation.push_left_in, Resource.Animation.push_left_out);
        }
    }
}
