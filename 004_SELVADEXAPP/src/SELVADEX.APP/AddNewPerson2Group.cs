/*
 * Collects a new member's name, phone number and, for a teacher in a class group, a teaching
 * subject, then adds that person to a group through ContactBL. OnCreate sets the layout, FindViews
 * binds the widgets and wires the confirm button, and InitialData reads the shared AddPersonEntity
 * singleton's SearchAddEntity to choose labels, hide the subject row when it is not needed, and
 * prefill fields from Intent extras. The confirm handler validates the input, looks up the
 * caller's admin role IDs, awaits NewGroupMemberAsync, raises an event on AppSingleInstance and
 * closes the screen. The button stays disabled while a request runs and is re-enabled 1.6 seconds
 * after every attempt, including failed ones.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;
using SELVADEX.BL;
using JG.AppCore;
using BasedComs.Droid.ToolTips;
using Android.Content.PM;

namespace SELVADEX.APP
{
    [Activity(Label = "AddNewPerson2Group", ScreenOrientation = ScreenOrientation.Portrait)]			
    public class AddNewPerson2Group : Activity
    {
        LinearLayout layout1 = null;
        LinearLayout layout2 = null;
        LinearLayout layout3 = null;
        TextView tipLabel1 = null;
        TextView tipLabel2 = null;
        TextView tipLabel3 = null;
        EditText input1 = null;
        EditText input2 = null;
        EditText input3 = null;
        Button addBtn = null;

        /// <summary>
        /// Role name used in labels, the title and error prompts; parent mode replaces it with a
        /// fixed role name.
        /// </summary>
        string typeName = "";

        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);

                // The layout must be set before FindViews, because FindViewById searches the
                // inflated layout and would otherwise return null.
                SetContentView(Resource.Layout.AddNewPerson2Group);

                FindViews();
                InitialData();
            }
            catch (System.Exception err)
            {
                // Any setup failure, such as a missing view or an unset SearchAddEntity, is
                // reported through AppUtil.LoadError instead of crashing the activity.
                AppUtil.LoadError(this, err, "加载出错");
            }
        }
        private void FindViews()
        {
            var homeBtn = FindViewById<HomeButton>(Resource.Id.HomeBtn);
            homeBtn.TitleString = "搜索";

            layout1 = FindViewById<LinearLayout>(Resource.Id.SeachAdd_Layout1);

            layout2 = FindViewById<LinearLayout>(Resource.Id.SeachAdd_Layout2);

            layout3 = FindViewById<LinearLayout>(Resource.Id.SeachAdd_Layout3);

            tipLabel1 = FindViewById<TextView>(Resource.Id.SeachAdd_Tip1);

            // tipLabel2 and input2 are the phone label and phone field, although their IDs carry
            // the Layout1 prefix.
            tipLabel2 = FindViewById<TextView>(Resource.Id.Layout1_Title);

            tipLabel3 = FindViewById<TextView>(Resource.Id.NewPerson_Tip3);

            input1 = FindViewById<EditText>(Resource.Id.SeachAdd_value1);

            input2 = FindViewById<EditText>(Resource.Id.Layout1_Util);

            input3 = FindViewById<EditText>(Resource.Id.NewPerson_Value3);

            addBtn = FindViewById<Button>(Resource.Id.SeachAdd_Done);
            addBtn.Click += new EventHandler(addBtn_Click);
        }

        private void InitialData()
        {

            var btn = FindViewById<TextView>(Resource.Id.NewPerson_title);

            // Reads the shared singleton, so SearchAddEntity must be set before this screen opens;
            // if it is null, this line throws into OnCreate's catch.
            typeName = AddPersonEntity.GetInstance().SearchAddEntity.RoleTypeName;

            // In parent mode the name row is for the student, the phone row is for the guardian,
            // and the subject row is hidden.
            if (AddPersonEntity.GetInstance().SearchAddEntity.IsAddParent)
            {
                typeName = "学生";
                tipLabel1.Text = typeName + "姓名:";
                tipLabel2.Text = "监护人手机号:";

                layout3.Visibility = ViewStates.Gone;
            }
            else
            {
                tipLabel1.Text = typeName + "姓名:";
                tipLabel2.Text = typeName + "手机号:";

                // The subject row shows only for a teacher in a class group. addBtn_Click repeats
                // this condition twice, so all three copies must change together.
                if (AddPersonEntity.GetInstance().SearchAddEntity.GroupType == ContactGroupType.Class && AddPersonEntity.GetInstance().SearchAddEntity.RoleTypeID == (int)SchoolRolesType.Teacher)
                {
                    tipLabel3.Text = "任教科目:";
                }
                else
                {
                    layout3.Visibility = ViewStates.Gone;
                }
            }

            // Both modes use the phone keyboard for the second field.
            input2.InputType = Android.Text.InputTypes.ClassPhone;

            btn.Text = "新增" + typeName;
            addBtn.Text = "确定";


            var userName = Intent.GetStringExtra("UserNameKey");
            input1.Text = userName;
            var phoneNo = Intent.GetStringExtra("PhoneNoKey");
            // A passed phone number is locked against editing; a missing or empty extra leaves the
            // field editable.
            if (!string.IsNullOrEmpty(phoneNo))
            {
                input2.Text = phoneNo;
                input2.Enabled = false;
            }
        }

        /// <summary>
        /// [Export] exposes the method to Java so the layout's click attribute can call it by name;
        /// only HomeBtn is handled here, and it closes the screen.
        /// </summary>
        [Export]
        public void OnView_Click(View v)
        {
            switch (v.Id)
            {
                case Resource.Id.HomeBtn:
                    this.Finish();
                    break;
            }
        }

        async void addBtn_Click(object sender, EventArgs e)
        {
            MsgDialog dialog = null;
            try
            {
                // The button is disabled first so repeated taps cannot send duplicate requests;
                // the finally block still schedules re-enabling when validation returns early.
                addBtn.Enabled = false;
                // Only the name and, in the teacher case, the subject are required; the phone is
                // not checked, and a null value is sent as an empty string.
                if (string.IsNullOrEmpty(input1.Text))
                {
                    AppUtil.ShowErrorTip(input1, "请输入" + typeName + "姓名");
                    return;
                }

                if (AddPersonEntity.GetInstance().SearchAddEntity.GroupType == ContactGroupType.Class && AddPersonEntity.GetInstance().SearchAddEntity.RoleTypeID == (int)SchoolRolesType.Teacher && string.IsNullOrEmpty(input3.Text))
                {
                    AppUtil.ShowErrorTip(input3, "请输入任教科目");
                    return;
                }

                // The dialog is created only after validation passes, which is why the finally
                // block checks it for null.
                dialog = MsgDialog.Builder(this);
                dialog.ShowProgress("正在添加" + typeName + "...");

                Role rl = new Role();
                rl.RoleName = input1.Text;
                if (AddPersonEntity.GetInstance().SearchAddEntity.GroupType == ContactGroupType.Class && AddPersonEntity.GetInstance().SearchAddEntity.RoleTypeID == (int)SchoolRolesType.Teacher)
                {
                    rl.RelateTitle = input3.Text != null ? input3.Text : "";
                }
                rl.MobileNo = input2.Text != null ? input2.Text : "";

                // The first admin role ID is passed as the acting role; a null or empty list stops
                // with a permission error that the catch block shows as a toast.
                var admins = ContactBL.GetInstance().GetGroupAdminRoleIDs(AddPersonEntity.GetInstance().CompanyId, AddPersonEntity.GetInstance().GroupId);
                if (admins == null || admins.Count <= 0)
                {
                    throw new OperationException("您没有权限添加该机构下的人员。");
                }

                var result = await ContactBL.GetInstance().NewGroupMemberAsync(rl
                        , AddPersonEntity.GetInstance().CompanyId
                        , AddPersonEntity.GetInstance().GroupId
                        , AddPersonEntity.GetInstance().SearchAddEntity.GroupType
                        , admins[0]
                        , AddPersonEntity.GetInstance().SearchAddEntity.RoleTypeID);

                // A null Ret or any non-zero Ret counts as failure, and the server's Message
                // becomes the toast text.
                if (result.Ret != 0 || !result.Ret.HasValue)
                {
                    throw new OperationException(result.Message);
                }

                MsgToast.ShowToast(this, "添加成功");

                AppSingleInstance.GetInstance().ActiveEvent(this);

                this.Finish();
            }
            catch (Exception err)
            {

                // Permission, server and network errors all end here as an info toast, and the
                // screen stays open so the user can retry.
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(err), MessageType.Info);

            }
            finally
            {
                if (dialog != null)
                {
                    dialog.Hide();
                }
                // Worked example: a request that fails 200 ms after the tap keeps the button
                // disabled until about 1.8 seconds after the tap.
                Android.OS.Handler delayHandle = new Android.OS.Handler();
                delayHandle.PostDelayed(EnableAddButton, 1600);
            }
        }
        private void EnableAddButton()
        {
            this.addBtn.Enabled = true;
        }
    }
}
