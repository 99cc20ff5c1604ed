/*
 * Collects the details a user must supply to ask to join a group, sends that join request, and
 * hands the updated group card back to the calling screen. OnCreate reads an input type and a JSON
 * group card from the intent, and InitViews picks a form: teacher/parent, or name and position. In
 * teacher/parent mode the radio group swaps the one shared name field between student and teacher,
 * and a picker opened from glyLayout_Click returns its choice through OnActivityResult. The
 * header's right button runs Complete, which checks the input, builds a Role, awaits
 * ContactBL.JoinGroupAsync, and on success finishes with the card marked as requested.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Webkit;
using Android.Widget;
using SELVADEX.BL;
using JG.AppCore;
using Android.Views;
using Android.Graphics;
using BasedComs.Droid.ToolTips;

namespace SELVADEX.APP
{
    /// <summary>
    /// Other activities start this one with the extras "TypeKey" and "JsonDataStrKey", and with a
    /// request code if they want the card back.
    /// </summary>
    [Activity(Label = "AssociateInputActivity", MainLauncher = false
        , ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class AssociateInputActivity : Activity
    {
        private HomeButton homeBtn;
        private TextView label1;
        private TextView headerTitle;
        private TextView mLabel;
        private TextView mContent;
        private TextView xmLabel;
        private TextView zjLabel;
        private RadioGroup checkGroup;
        private EditText xmInput;
        private EditText zjInput;
        private RelativeLayout glyLayout;
        private Button commonBtn;
        private LinearLayout parentLayout;
        private LinearLayout inputLayout1;
        private LinearLayout inputLayout2;
        /// <summary>
        /// Comes from "TypeKey" and chooses both the form shown by InitViews and the checks made in
        /// Complete.
        /// </summary>
        private AssociateInputType inputType;
        /// <summary>
        /// Its CompanyID, GroupID and GroupType go to the join call, and the same object is
        /// returned to the caller with IsRequest set.
        /// </summary>
        private SELVADEX.BL.GroupCard groupCard;
        /// <summary>
        /// jsName holds the teacher name and xsName the student name while the other role is on
        /// screen, because both roles share xmInput.
        /// </summary>
        private string jsName = "";
        private string xsName = "";
        /// <summary>
        /// relationShipStr and subjectNameStr are set only in OnActivityResult, and Complete
        /// requires whichever one belongs to the checked role.
        /// </summary>
        private string relationShipStr = "";
        private string subjectNameStr = "";
        protected override void OnCreate(Bundle bundle)
        {
            // Errors from the layout, the view lookups or bad intent data go to AppUtil.LoadError,
            // and the activity is not finished here.
            try
            {
                base.OnCreate(bundle);
                SetContentView(Resource.Layout.AssociateInputLayout);
                // FindViews has to run first because InitViews uses the fields it fills.
                FindViews();
                InitViews();
            }
            catch (Exception ex)
            {
                AppUtil.LoadError(this, ex, "加载出错");
            }
            
        }

        private void FindViews()
        {
            this.homeBtn = this.FindViewById<HomeButton>(Resource.Id.commonhead_btnHome);
            this.headerTitle = this.FindViewById<TextView>(Resource.Id.commonheadTitle);

            this.mLabel = this.FindViewById<TextView>(Resource.Id.label_2);
            this.mContent = this.FindViewById<TextView>(Resource.Id.dw_content);
            this.label1 = this.FindViewById<TextView>(Resource.Id.AssociateActivity_label1);
            this.checkGroup = this.FindViewById<RadioGroup>(Resource.Id.RadioGroupAssociate);
            this.checkGroup.CheckedChange += new EventHandler<RadioGroup.CheckedChangeEventArgs>(checkGroup_CheckedChange);

            this.parentLayout = this.FindViewById<LinearLayout>(Resource.Id.associtate_layout2);
            this.inputLayout1 = this.FindViewById<LinearLayout>(Resource.Id.input_layout1);
            this.inputLayout2 = this.FindViewById<LinearLayout>(Resource.Id.input_layout2);
            this.xmInput = this.FindViewById<EditText>(Resource.Id.xm_input);
            this.zjInput = this.FindViewById<EditText>(Resource.Id.zj_input);
            this.xmLabel = this.FindViewById<TextView>(Resource.Id.xm_label);
            this.zjLabel = this.FindViewById<TextView>(Resource.Id.zj_label);      
            this.glyLayout = this.FindViewById<RelativeLayout>(Resource.Id.tz_layout2);
            this.glyLayout.Click += new EventHandler(glyLayout_Click);

            this.commonBtn = this.FindViewById<Button>(Resource.Id.CommonheadRightButton);
        }

        private void InitViews()
        {
            this.homeBtn.TitleString = "返回";
            this.headerTitle.Text = "填写资料";
            this.commonBtn.Text = "完成";
            this.commonBtn.SetBackgroundResource(Resource.Drawable.btn_bottom);
            
            // A missing "TypeKey" gives 0, which is cast to AssociateInputType like any other
            // value.
            this.inputType = (AssociateInputType)this.Intent.GetIntExtra("TypeKey", 0);
            var jsonData = this.Intent.GetStringExtra("JsonDataStrKey");
            // An empty extra and a parse that returns null both end as an OperationException,
            // which the catch in OnCreate handles.
            if (string.IsNullOrEmpty(jsonData)) throw new OperationException("数据错误");
            this.groupCard = JsonHelper.ParseFromJson<GroupCard>(jsonData);
            if (this.groupCard == null) throw new OperationException("数据错误");
            // In teacher/parent mode the layout defaults stay in place and only the parent labels
            // are applied.
            if (this.inputType == AssociateInputType.TeacherOrParent)
            {
                this.InitUiValue(true);
                return;
            }

            // For any other type the form becomes name plus position, and the radio group and
            // picker row are hidden, so neither picker can be opened.
            this.inputLayout2.Visibility = ViewStates.Visible;
            this.checkGroup.Visibility = ViewStates.Gone;
            this.label1.Visibility = ViewStates.Gone;
            this.glyLayout.Visibility = ViewStates.Gone;
            this.xmLabel.Text = "姓名";
            this.xmInput.Hint = "请输入您的姓名";
            this.zjLabel.Text = "职位";
            this.zjInput.Hint = "请输入您的职位";

        }

        /// <summary>
        /// Before relabelling, the name typed for the role being left is saved. For example, type
        /// "A" as the student and switch to teacher: xsName becomes "A" and the field shows jsName.
        /// Switch back and the teacher text goes into jsName while "A" returns.
        /// </summary>
        private void InitUiValue(bool isParent = true)
        {
            if (isParent)
            {
                this.mLabel.Text = "家属称谓";
                this.mContent.Text = this.relationShipStr;

                // When called from InitViews, this copies the field's starting text into jsName.
                this.jsName = this.xmInput.Text;  // 给教师姓名赋值

                this.xmLabel.Text = "学生姓名";
                this.xmInput.Hint = "请输入学生姓名";
                this.xmInput.Text = this.xsName;
            } 
            else
            {
                this.mLabel.Text = "任教科目";
                this.mContent.Text = this.subjectNameStr;

                this.xsName = this.xmInput.Text;  // 给学生姓名赋值

                this.xmLabel.Text = "教师姓名";
                this.xmInput.Hint = "请输入教师姓名";
                this.xmInput.Text = this.jsName;
            }
            
        }

        void checkGroup_CheckedChange(object sender, RadioGroup.CheckedChangeEventArgs e)
        {
            try
            {
                // Only RadioButton01 counts as parent, and any other checked id shows the teacher
                // form.
                this.InitUiValue(e.CheckedId == Resource.Id.RadioButton01);
            }
            catch (Exception ex)
            {
                MsgToast
                    .Builder(this)
                    .ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }


        private void glyLayout_Click(object sender, EventArgs e)
        {
            try
            {
                // The checked button decides which picker opens, and each request code must match
                // one that OnActivityResult checks.
                if (this.checkGroup.CheckedRadioButtonId == Resource.Id.RadioButton01)
                {
                    IntentUtil.RunGetRelationShipActivity(this, 11105);
                }
                else
                {
                    InfoUtil.RunToSelectTeachTask(this, ActivityRequestCode.RequestTeachTaskCode);
                }
            }
            catch (Exception ex)
            {
                MsgToast
                    .Builder(this)
                    .ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }

          
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            try
            {
                base.OnActivityResult(requestCode, resultCode, data);
                // A cancelled picker leaves the earlier choice and the displayed text as they
                // were.
                if (resultCode != Result.Ok) return;
                if (requestCode == 11105)
                {
                    // The value is stored for Complete as well as shown, so the picker's result
                    // key must match this one.
                    this.relationShipStr = data.GetStringExtra("StringExtraReturnKey"); 
                    this.mContent.Text = this.relationShipStr;
                }
                else if (requestCode == ActivityRequestCode.RequestTeachTaskCode)
                {
                    this.subjectNameStr = data.GetStringExtra("TeachTaskNameKey");
                    this.mContent.Text = this.subjectNameStr;
                }
            }
            catch (Exception ex)
            {
                MsgToast
                    .Builder(this)
                    .ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        /// <summary>
        /// Export lets layout XML call this by name as an onClick handler for the header buttons.
        /// </summary>
        [Java.Interop.Export()]
        public void OnView_Click(View v)
        {
            try
            {
                if (v.Id == Resource.Id.commonhead_btnHome)
                {
                    this.Finish();
                }
                else if (v.Id == Resource.Id.CommonheadRightButton)
                {
                    this.Complete();
                }
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Declared async void, so OnView_Click does not wait for it, and every failure is turned
        /// into a toast here.
        /// </summary>
        private async void Complete()
        {
            MsgDialog msgBar = null;
            try
            {
                var role = new SELVADEX.BL.Role();
                if (this.inputType == AssociateInputType.TeacherOrParent)
                {
                   
                    // RadioButton02 means teacher, and any other id, including none checked, takes
                    // the parent branch.
                    if (this.checkGroup.CheckedRadioButtonId == Resource.Id.RadioButton02)
                    {
                        if (string.IsNullOrEmpty(this.xmInput.Text))
                        {
                            throw new OperationException("请填写教师姓名");
                        }
                        if (string.IsNullOrEmpty(this.subjectNameStr))
                        {
                            throw new OperationException("请填写任教科目");
                        }
                        this.jsName = this.xmInput.Text;
                        role.RoleName = this.jsName;
                        role.RelateTitle = this.subjectNameStr;
                        role.RoleTypeID = (short)RoleTypeIds.Teacher;
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(this.xmInput.Text))
                        {
                            throw new OperationException("请填写学生姓名");
                        }
                        if (string.IsNullOrEmpty(this.relationShipStr))
                        {
                           throw new OperationException("请选择称谓");
                        }
                        this.xsName = this.xmInput.Text;
                        role.RoleName = this.xsName;
                        role.RelateTitle = this.relationShipStr;
                        role.RoleTypeID = (short)RoleTypeIds.Parent;
                    }
                }
                else if (this.groupCard.IsCurCompanyRole == false)
                {
                    if (string.IsNullOrEmpty(this.xmInput.Text))
                    {
                        throw new OperationException("请填写姓名");
                    }
                    if (string.IsNullOrEmpty(this.zjInput.Text))
                    {
                        throw new OperationException("请填写职称");
                    }
                    role.RoleName = this.xmInput.Text;
                    role.Position = this.zjInput.Text;
                }

                // The progress dialog is created only after the checks pass, and finally hides it
                // only when it exists.
                msgBar = MsgDialog.Builder(this);
                msgBar.ShowProgress("正在处理，请稍后...");
                var apiResult = await ContactBL
                    .GetInstance()
                    .JoinGroupAsync(role, this.groupCard.CompanyID, this.groupCard.GroupID, this.groupCard.GroupType);

                // A non-zero Ret turns the server's Msg into the toast shown by the catch below.
                if (apiResult.Ret != 0)
                {
                    throw new OperationException(apiResult.Msg);
                }
                MsgToast.ShowToast(this,"已发送请求，请等待管理员审核通过。", ToastLength.Short);            
                // The updated card goes back under the same key it arrived with, so the caller can
                // parse it the same way.
                this.groupCard.IsRequest = true;
                var intent = new Intent();
                intent.PutExtra("JsonDataStrKey", this.groupCard.GetJson());
                this.SetResult(Result.Ok, intent);
                this.Finish();
            }
            catch (Exception ex1)
            {
                MsgToast
                    .Builder(this)
                    .ShowIconToast(ExceptionUtil.GetExceptionMsg(ex1), MessageType.Info);
            }
            finally
            {
                if (msgBar != null) msgBar.Hide();
            }
        }
    }
}
