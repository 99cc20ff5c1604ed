/*
 * Edits one string given by the caller and returns it only when it has changed. InitData reads a
 * title, a maximum length (default 60) and the starting text from the Intent. Typing updates a tip
 * showing how many characters remain and cuts the text back to the maximum. OK returns Canceled
 * when the text equals the original, or Ok with the new text under StringExtraReturnKey. Finish is
 * overridden to play a slide-right animation whenever the screen closes.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using BasedComs.Droid.ToolTips;
using JG.AppCore;
using System;

namespace SELVADEX.APP
{
    [Activity(Label = "SettingPromptActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ModifyStringActivity : BaseActivity
    {
        private HomeButton homeBtn;
        private EditText editText;
        private TextView editTip;
        private TextView titleText;
        private int maxInputCount = 60;
        private Button okBtn;
        private string extraStr;

        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);
                SetContentView(Resource.Layout.ModifyString);
                FindViews();
                InitData();
            }
            catch (Exception ex)
            {
                // Any setup failure shows a dialog whose only button closes the screen.
                new MyAltertDialogBuilder(this).ShowNoCancel("初始化错误!", () => { this.Finish(); });
                
            }
            finally
            {
            }
        }

        private void InitData()
        {
            string title = Intent.GetStringExtra("TitleKey");
            titleText.Text = title;
            maxInputCount = Intent.GetIntExtra("MaxCountKey", 60);
            // Falling back to an empty string keeps the Equals call in okBtn_Click from failing on
            // a missing extra.
            extraStr = Intent.GetStringExtra("StringExtraKey") ?? string.Empty;
            if (!string.IsNullOrEmpty(extraStr))
            {
                // The TextChanged handler is attached in FindViews before this runs, so setting
                // the text also fills the tip; with no starting text the tip stays unset until the
                // first edit.
                editText.Text = extraStr;
                editText.SetSelection(extraStr.Length);
            }
        }

        private void FindViews()
        {
            titleText = FindViewById<TextView>(Resource.Id.title);
            homeBtn = FindViewById<HomeButton>(Resource.Id.MIS_BackBtn);
            homeBtn.Click += (sender, e) => { Finish(); };
            editText = FindViewById<EditText>(Resource.Id.ModifyStringEdit);
            editText.TextChanged += editText_TextChanged;
            editTip = FindViewById<TextView>(Resource.Id.ModifyStringTip);
            okBtn = FindViewById<Button>(Resource.Id.btn_ok);
            okBtn.Click += okBtn_Click;
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Ordinal comparison, so any difference, even in case or whitespace, counts as a
                // change.
                if (extraStr.Equals(editText.Text))
                {
                    this.SetResult(Result.Canceled);
                }
                else
                {
                    var intent = new Intent();
                    intent.PutExtra("StringExtraReturnKey", editText.Text);
                    this.SetResult(Result.Ok, intent);
                }
                Finish();
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex));
            }
            finally
            {
            }
        }

        void editText_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                SetEditTipString(editText.Text);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex));
            }
            finally
            {
            }
        }

        private void SetEditTipString(string p)
        {
            // With a maximum of 60 and 63 characters, i is -3, so the text is cut to its first 60
            // characters and the warning is shown.
            int i = maxInputCount - p.Length;
            string tipstr;
            if (i < 0)
            {
                // The handler is detached while Text is reassigned so the change does not run this
                // method again, then attached again.
                editText.TextChanged -= editText_TextChanged;
                editText.Text = p.Substring(0, maxInputCount);
                tipstr = string.Format("不能超过{0}个字", maxInputCount);
                // Puts the cursor at the end of the shortened text.
                editText.SetSelection(maxInputCount);
                editText.TextChanged += editText_TextChanged;
            }
            else
            {
                tipstr = string.Format("您还可以输入{0}个字！", i);
            }
            editTip.Text = tipstr;
        }

        public override void Finish()
        {
            base.Finish();
            // The animation is applied right after base.Finish so that it replaces the default
            // closing transition.
            OverridePendingTransition(Resource.Animation.push_right_in, Resource.Animation.push_right_out);

        }
    }
}
