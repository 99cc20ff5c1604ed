/*
 * Lets the user attach a family member to a role by mobile number and relationship title. The role
 * arrives as JSON in the intent. It is parsed before the layout is set, so a missing or
 * unparseable extra throws before any view exists. Every click goes through View_Click, which
 * picks the action by view Id. Two child activities return a phone number and a relationship title
 * to OnActivityResult, matched by request code. AddParentAsync validates both inputs, calls
 * RoleBL, refreshes user data, may open an SMS with text the server returned, then sets Result.Ok
 * and finishes.
 */
using System;
using Android.App;
using Android.OS;
using Android.Content;
using Android.Views;
using Android.Widget;
using SELVADEX.BL;
using JG.AppCore;
using BasedComs.Droid.ToolTips;

namespace SELVADEX.APP
{
    [Activity(Label = "AddParentActivity", MainLauncher = false)]
    public class AddParentActivity : Activity
    {

        private TextView headerTitle;
        private TextView mLabel;
        private TextView mContent;
        private HomeButton homeBtn;
        private EditText input;
        private Button byTXL;
        private Button commonBtn;
        private RelativeLayout glyLayout;

        /// <summary>
        /// Set only by InitExtra. Its CompanyID and RoleID tell the server which role the new
        /// member is linked to, and the whole object is passed to the data refresh after a
        /// successful add.
        /// </summary>
        private Role role;//需要添加的家属

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Throws OperationException when the extra is absent, empty or parses to null; nothing
            // in OnCreate catches it.
            InitExtra();

            SetContentView(Resource.Layout.AddParent);

            // InitUiValue writes to the fields FindViews assigns, so this order is required.
            FindViews();

            InitUiValue();
        }

        private void InitExtra()
        {
            string jsonDataStr = Intent.GetStringExtra("JsonDataStrKey");
            if (string.IsNullOrEmpty(jsonDataStr))
                throw new OperationException("数据错误");

            role = JsonHelper.ParseFromJson<Role>(jsonDataStr);
            if (role == null)
                throw new OperationException("数据错误");

        }

        private void FindViews()
        {
            headerTitle = FindViewById<TextView>(Resource.Id.headerTitle);
            mLabel = FindViewById<TextView>(Resource.Id.mLabel);
            mContent = FindViewById<TextView>(Resource.Id.mContent);

            homeBtn = FindViewById<HomeButton>(Resource.Id.homeBtn);
            // homeBtn, byTXL, glyLayout and commonBtn share one handler that tells them apart by
            // Id.
            homeBtn.Click += View_Click;
            input = FindViewById<EditText>(Resource.Id.input);
            byTXL = FindViewById<Button>(Resource.Id.byTXL);
            byTXL.Click += View_Click;
            glyLayout = FindViewById<RelativeLayout>(Resource.Id.glyLayout);
            glyLayout.Click += View_Click;
            commonBtn = FindViewById<Button>(Resource.Id.commonBtn);
            commonBtn.Click += View_Click;
        }

        private void InitUiValue()
        {
            homeBtn.TitleString = "返回";
            headerTitle.Text = "添加家属";
            input.Hint = "请输入添加的手机号";
            mLabel.Text = "家属称谓";
            glyLayout.SetBackgroundColor(this.Resources.GetColor(Android.Resource.Color.White));
            commonBtn.SetBackgroundResource(Resource.Drawable.blue_btn_bg);
            commonBtn.Text = "添加";

        }

        private void View_Click(object sender, EventArgs e)
        {
            try
            {
                View btn = (View)sender;
                if (btn.Id == Resource.Id.homeBtn)//返回按钮
                {
                    Finish();
                }
                else if (btn.Id == Resource.Id.byTXL)//从通讯录获取手机号
                {
                    // The picked number comes back to OnActivityResult under this same request
                    // code.
                    IntentUtil.RunToSelectPhoneContactNo(this, ActivityRequestCode.RequestPhoneCode);
                }
                else if (btn.Id == Resource.Id.glyLayout)//选择关系
                {
                    // 11105 must match the literal tested in OnActivityResult; change both
                    // together.
                    IntentUtil.RunGetRelationShipActivity(this, 11105);
                }
                else if (btn.Id == Resource.Id.commonBtn)//添加
                {
                    // Not awaited; AddParentAsync catches and shows its own errors.
                    AddParentAsync();
                }
            }
            catch (System.Exception ex)
            { }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            try
            {
                base.OnActivityResult(requestCode, resultCode, data);

                // A cancelled child activity leaves the number and title unchanged.
                if (resultCode != Result.Ok)
                    return;



                if (requestCode == 11105)
                {
                    // The title shown here is the value AddParentAsync checks for emptiness and
                    // sends as the relationship.
                    string relation = data.GetStringExtra("StringExtraReturnKey");

                    mContent.Text = relation;
                }
                else if (requestCode == ActivityRequestCode.RequestPhoneCode)
                {
                    string phoNo = data.GetStringExtra("PhoneNoKey");
                    // The contact's number is passed through UserBL.GetMobileNo before display,
                    // and the cursor is moved to its end.
                    string replacedNo = UserBL.GetMobileNo(phoNo);

                    input.Text = replacedNo;
                    input.SetSelection(replacedNo.Length);
                }
            }
            catch (System.Exception ex)
            { 
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
        }

        private async void AddParentAsync()
        {
            MsgDialog dialog = null;
            try
            {
                // Checks run in order: empty number, number format (the IsMobileNo message is
                // shown at the input), then empty title. Each returns before the dialog is
                // created, so finally finds dialog null.
                if (string.IsNullOrEmpty(input.Text))
                {
                    AppUtil.ShowErrorTip(input, "请输入手机号");
                    return;
                }
                string errorMsg = string.Empty;
                if (!UserBL.GetInstance().IsMobileNo(input.Text, out errorMsg))
                {
                    AppUtil.ShowErrorTip(input, errorMsg);
                    return;
                }
                if (string.IsNullOrEmpty(mContent.Text))
                {
                    MsgToast.Builder(this).ShowIconToast("请输入家属称谓", MessageType.Info);
                    return;
                }

                dialog = MsgDialog.Builder(this);
                dialog.ShowProgress("正在添加");

                // A non-zero Ret becomes an OperationException carrying result.Msg; the catch
                // shows it as a toast, and the progress dialog is hidden in finally.
                APITResult<string> result = await RoleBL.GetInstance().RelateMinorRoleByMobileNoAsync(role.CompanyID, role.RoleID, input.Text, mContent.Text);
                if (result.Ret != 0)
                    throw new OperationException(result.Msg);

                // Runs only after Ret is 0, and before the caller is given Result.Ok.
                await UserBL.GetInstance().RefreshDataAfterAddOrChangeRoleTitleContactParentAsync(role);

                // Non-empty Data becomes the SMS text to the entered number. An SMS failure is
                // swallowed, so the add still counts as successful and the screen closes.
                if (!string.IsNullOrEmpty(result.Data))
                {
                    MsgToast.ShowToast(this, "添加成功，您可以发短信通知家属。", ToastLength.Short);
                    try
                    {
                        CommonUtils.SendSMS(this, input.Text, result.Data);
                    }catch (Exception ex)
                    {}
                }
                else
                    MsgToast.ShowToast(this, "添加成功", ToastLength.Short);

                SetResult(Result.Ok);
                Finish();
            }
            catch (System.Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
            finally
            {
                if (dialog != null)
                    dialog.Hide();
            }
        }

        /// <summary>
        /// Every close path, both the back button and a successful add, gets the same slide
        /// animation.
        /// </summary>
        public override void Finish()
        {
            base.Finish();
            OverridePendingTransition(Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
        }

    }
}
