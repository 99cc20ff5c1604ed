/*
 * Collects one or two lines of text from the user and hands them back to the calling activity as
 * result extras. OnCreate inflates the layout, FindViews binds the controls and InitValue
 * configures titles, labels, hints, prior values and input types from intent extras. The second
 * input is shown only when the intent carries a "StringLabelKey2" extra, and that visibility later
 * decides whether its text is returned. Every text change re-runs SetSaveBtnStatus, which hides
 * the save button while a required field is empty. Saving goes through the virtual
 * SaveButtonClick, so subclasses can replace the default of returning the texts and finishing.
 */
using System;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Content.PM;
using BasedComs.Droid.ToolTips;
using SELVADEX.BL;
using JG.AppCore;
using Android.Text;

namespace SELVADEX.APP
{
    [Activity(ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class AddStringActivity : SoftAutoClosedActivity
    {

        protected HomeButton homeBtn;
        protected Button saveBtn;
        protected EditText input;
        protected EditText input2;
        protected TextView labelText;
        protected TextView labelText2;
        protected TextView titleText;
        protected LinearLayout input2Layout;

        /// <summary>
        /// Both flags start as true so the fields count as optional until InitValue reads the
        /// CanEmpty extras; with both true SetSaveBtnStatus leaves the button's visibility as the
        /// layout set it.
        /// </summary>
        protected bool input1CanEmpty = true;
        protected bool input2CanEmpty = true;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Any exception from layout inflation, view lookup or InitValue ends in a dialog whose
            // only action closes the activity.
            try
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.ContactAddMobileNo);
                // FindViews must run before InitValue, because InitValue writes to the views it
                // binds.
                FindViews();
                InitValue();
            }
            catch (Exception)
            {
                new MyAltertDialogBuilder(this).ShowNoCancel("初始化错误!", Finish);
            }
        }

        private void FindViews()
        {
            homeBtn = FindViewById<HomeButton>(Resource.Id.ib_homeup);
            homeBtn.Click += (s, e) => { Finish(); };
            titleText = FindViewById<TextView>(Resource.Id.tv_titleheader_text);
            labelText = FindViewById<TextView>(Resource.Id.note_talk_head_username_text);
            labelText2 = FindViewById<TextView>(Resource.Id.label_text2);
            saveBtn = FindViewById<Button>(Resource.Id.note_talk_head_send_btn);
            saveBtn.Click += new EventHandler(saveBtn_Click);
            input = FindViewById<EditText>(Resource.Id.note_post_body_text);
            input2 = FindViewById<EditText>(Resource.Id.input_text2);
            // Both inputs share one handler, so an edit in either field re-evaluates the save
            // button.
            input.TextChanged+=new  EventHandler<TextChangedEventArgs>(input_TextChanged);
            input2.TextChanged+=new  EventHandler<TextChangedEventArgs>(input_TextChanged);
            input2Layout = FindViewById<LinearLayout>(Resource.Id.input2Layout);
        }
        

        protected virtual void InitValue()
        {
            var title = Intent.GetStringExtra("TitleKey");
            titleText.Text = title;
            var label = Intent.GetStringExtra("StringLabelKey");
            labelText.Text = label;
            input1CanEmpty = Intent.GetBooleanExtra("CanEmptyKey1", true);
            var inputHint = Intent.GetStringExtra("InputHintKey");
            // A prior value is put back and the caret is moved to its end, e.g. "abc" gives
            // SetSelection(3).
            var oldDate = Intent.GetStringExtra("StringExtraKey");
            if (!string.IsNullOrEmpty(oldDate))
            {
                input.Text = oldDate;
                input.SetSelection(oldDate.Length);
            }
            input.Hint = inputHint;
            // Zero stands for "not given": a missing or zero extra keeps the input type declared
            // in the layout.
            var inputType = (Android.Text.InputTypes)Intent.GetIntExtra("InputTypeKey1", 0);
            if (inputType != (Android.Text.InputTypes)0)
            {
                input.InputType = inputType;
            }
            // The mere presence of this key switches on two-field mode; the second field's flag,
            // hint, value and type are read only in that case.
            if (Intent.Extras.ContainsKey("StringLabelKey2"))
            {
                var label2 = Intent.GetStringExtra("StringLabelKey2");
                labelText2.Text = label2;
                input2CanEmpty = Intent.GetBooleanExtra("CanEmptyKey2", true);
                var inputHint2 = Intent.GetStringExtra("InputHintKey2");
                var oldDate2 = Intent.GetStringExtra("StringExtraKey2");
                if (!string.IsNullOrEmpty(oldDate2))
                {
                    input2.Text = oldDate2;
                    input2.SetSelection(oldDate2.Length);
                }
                input2.Hint = inputHint2;
                input2Layout.Visibility = ViewStates.Visible;
                var inputType2 = (Android.Text.InputTypes)Intent.GetIntExtra("InputTypeKey2", 0);
                if (inputType2 != (Android.Text.InputTypes)0)
                {
                    input2.InputType = inputType2;
                }
            }
            else
            {
                input2Layout.Visibility = ViewStates.Gone;
            }
            var okBtnStr = Intent.GetStringExtra("ButtonTextKey");
            saveBtn.Text = okBtnStr;
            // Run once here so a prefilled value decides the button's state before the user types
            // anything.
            SetSaveBtnStatus();
        }

        private void saveBtn_Click(object sender, EventArgs e)
        {
            // Exceptions from saving are swallowed, so a failed save leaves the activity open
            // without a message.
            try
            {
                SaveButtonClick();
            }
            catch (Exception)
            { }
        }


        /// <summary>
        /// Returns the first text under "StringExtraReturnKey" and the second under
        /// "StringExtraReturnKey2" only when the second field is visible, so a single-field caller
        /// never gets the second key.
        /// </summary>
        public virtual void SaveButtonClick()
        {
            Intent returnData = new Intent();
            returnData.PutExtra("StringExtraReturnKey", input.Text);

            if (input2Layout.Visibility == ViewStates.Visible)
            {
                returnData.PutExtra("StringExtraReturnKey2", input2.Text);
            }
            SetResult(Android.App.Result.Ok, returnData);
            this.Finish();
        }

        /// <summary>
        /// The button is hidden while any required field is empty; e.g. input required, input2
        /// optional: empty input gives Gone, typing "a" gives Visible, and input2's contents never
        /// matter.
        /// </summary>
        private void SetSaveBtnStatus()
        {
            if (input1CanEmpty && input2CanEmpty)
                return;
            if (!input1CanEmpty && input2CanEmpty)
            {
                saveBtn.Visibility = string.IsNullOrEmpty(input.Text) ? ViewStates.Gone : ViewStates.Visible;
            }
            if (input1CanEmpty && !input2CanEmpty)
            { 
                saveBtn.Visibility = string.IsNullOrEmpty(input2.Text) ? ViewStates.Gone : ViewStates.Visible;
            }
            if (!input1CanEmpty && !input2CanEmpty)
            {
                saveBtn.Visibility = string.IsNullOrEmpty(input.Text) || string.IsNullOrEmpty(input2.Text)
                    ? ViewStates.Gone : ViewStates.Visible;
            }
        }

        private void input_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                SetSaveBtnStatus();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Every close, including the home button and a successful save, plays the roll-up
        /// animation, which is set right after base.Finish.
        /// </summary>
        public override void Finish()
        {
            base.Finish();
            OverridePendingTransition(Resource.Animation.roll_up_open_anim,
                Resource.Animation.roll_up_close_anim);
        }

    }
}
