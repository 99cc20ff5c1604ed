/*
 * Reuses the text-entry screen for two contact operations, chosen by an int extra: changing a
 * contact's name and mobile number, or adding a subject title for the contact as a group member.
 * The static RunToAlterPersonMobileNo builds the intent with the keys the base activity reads,
 * plus the contact as JSON and the group type. OnCreate parses the contact and reads the
 * operation, and SaveButtonClick sends the tap to AlterContact or AddSubject. Each of those
 * validates input, shows a progress dialog, calls the business layer, and on success sets
 * Result.Ok and finishes; failures appear as a toast, and the dialog is hidden in finally.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SELVADEX.BL;
using Android.OS;
using Android.Content.PM;
using BasedComs.Droid.ToolTips;
using JG.AppCore;


namespace SELVADEX.APP
{
    [Activity(ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class ContactPersonHandleActivity : AddStringActivity
    {

        /// <summary>
        /// Passed as an int extra; AlterContact is 0, so a missing extra falls back to it.
        /// </summary>
        public enum ContactPersonHandleType
        {
            AlterContact,
            AddSubject
        }

        public const string ContactPersonHandleTypeKey = "ContactPersonHandleTypeKey";

        /// <summary>
        /// Parsed from the JSON extra in OnCreate; both operations read its RoleID and RoleTypeID.
        /// </summary>
        Contact contact;
        /// <summary>
        /// Read only for AlterContact, where it is passed on to SetRoleInfoAsync.
        /// </summary>
        ContactGroupType groupType;
        ContactPersonHandleType handleType;

		protected override void OnCreate(Bundle savedInstanceState)
		{
            try
            {
                // The base OnCreate already runs FindViews and the overridden InitValue, before
                // the contact is parsed here.
                base.OnCreate(savedInstanceState);
                string json = this.Intent.GetStringExtra("JsonDataStrKey");
                contact = JsonHelper.ParseFromJson<Contact>(json);
                // A JSON that parses to null is turned into an exception so it takes the same
                // error path as a parse failure.
                if (contact == null)
                    throw new OperationException("数据为NULL，无法操作");
                handleType = (ContactPersonHandleType)Intent.GetIntExtra(ContactPersonHandleTypeKey, 0);
                if (handleType == ContactPersonHandleType.AlterContact)
                {
                    groupType = (ContactGroupType)this.Intent.GetIntExtra("TypeKey", 0);
                }
            }
            catch (Exception oe)
            {
                AppUtil.LoadError(this, oe, "加载出错");
            }
            // This sits after the catch, so it runs whether or not loading succeeded.
            input2.InputType = Android.Text.InputTypes.ClassPhone;
			
		}

        protected override void InitValue()
        {
            base.InitValue();
            // The base applies any "InputTypeKey2" extra first; this line then forces the second
            // field to a phone input.
            input2.InputType = Android.Text.InputTypes.ClassPhone;
        }

        /// <summary>
        /// Any other handle type does nothing, and the activity stays open.
        /// </summary>
        public override void SaveButtonClick()
        {
            if(handleType==ContactPersonHandleType.AlterContact)
                AlterContact();
            else if(handleType==ContactPersonHandleType.AddSubject)
                AddSubject();
        }

        async void AlterContact()
        {
            MsgDialog wd = null;
            string msg ;
            try
            {
                // Empty checks follow the CanEmpty flags, but the mobile-number check below
                // applies to input2 whether or not it may be empty.
                if (!input1CanEmpty && string.IsNullOrEmpty(input.Text))
                {
                    AppUtil.ShowErrorTip(input, "请输入用户姓名/昵称");
                    return;
                }
                if (!input2CanEmpty && string.IsNullOrEmpty(input2.Text))
                {
                    AppUtil.ShowErrorTip(input2, "请输手机号码");
                    return;
                }
                if (!UserBL.GetInstance().IsMobileNo(input2.Text, out msg))
                {
                    AppUtil.ShowErrorTip(input2, "不符合手机号码规则");
                    return;
                }
                wd = MsgDialog.Builder(this);
                wd.ShowProgress("正在修改人员信息...");
                // The first admin role ID found for the contact's company and group is used as the
                // acting role; a null or empty list ends the edit with a permission message.
                var roles = ContactBL.GetInstance().GetGroupAdminRoleIDs(contact.CompanyID, contact.GroupID);
                if (roles == null || roles.Count == 0)
                    throw new OperationException("您没有权限管理该组下的人员。");
                Role role = new Role();
                role.RoleID = contact.RoleID;
                role.RoleName = input.Text;
                role.MobileNo = input2.Text;
                role.RoleTypeID = this.contact.RoleTypeID;
                var re = await RoleBL.GetInstance().SetRoleInfoAsync(role, contact.CompanyID, contact.GroupID, groupType, roles[0]);
                // A non-zero Ret is treated as failure, and its Msg becomes the toast text.
                if (re.Ret != 0)
                    throw new OperationException(re.Msg);
                MsgToast.ShowToast(this, "修改成功");
                // The result is set before Finish so the caller receives Ok.
                this.SetResult(Result.Ok);
                this.Finish();
                return;
            }
            catch (Exception oe)
            {
                MsgToast.Builder(this).ShowIconToast(
                    ExceptionUtil.GetExceptionMsg(oe),
                    MessageType.Info);
            }
            finally
            {
                // The dialog is still null on a validation early return, so only a shown dialog
                // gets hidden.
                if (wd != null)
                {
                    wd.Hide();
                }
            }
        }

        async void AddSubject()
        {
            MsgDialog wd = null;
            try
            {
                // The subject is always required here, whatever the CanEmpty flag says.
                if (string.IsNullOrEmpty(input.Text))
                {
                    AppUtil.ShowErrorTip(input, "请输入任教科目");
                    return;
                }
                wd = MsgDialog.Builder(this);
                wd.ShowProgress(
                    string.Format("正在{0}信息...", AddPersonEntity.GetInstance().SearchAddEntity.AddTitle));

                // The member comes from the shared AddPersonEntity instance, and the new role
                // takes its company ID from there rather than from the contact.
                var member = AddPersonEntity.GetInstance().CreateGrpMember();
                var role = new Role();
                role.CompanyID = AddPersonEntity.GetInstance().CompanyId;
                role.RoleID = this.contact.RoleID;
                // The typed text is sent as the role's RelateTitle.
                role.RelateTitle = input.Text;
                role.RoleTypeID = contact.RoleTypeID;

                member.ContactRoles.Add(role);
                var re = await ContactBL.GetInstance().AddGroupMemberAsync(member);
                if (re.Ret != 0)
                    throw new OperationException(re.Message);
                MsgToast.ShowToast(this, "添加成功");
                this.SetResult(Result.Ok);
                this.Finish();
                return;
            }
            catch (Exception oe)
            {
                MsgToast.Builder(this).ShowIconToast(
                    ExceptionUtil.GetExceptionMsg(oe),
                    MessageType.Info);
            }
            finally
            {
                if (wd != null)
                {
                    wd.Hide();
                }
            }
        }

        /// <summary>
        /// Builds the launch intent; the second-field keys are written only when label2 is
        /// non-empty, which is what makes the base activity show the second input. For example,
        /// label2 = "" gives a single-field screen, and isCanEmpty2, input2Hint and oldStr2 are
        /// dropped.
        /// </summary>
        public static Intent RunToAlterPersonMobileNo(Activity context, ContactPersonHandleType handleType,
            string title, string lable, bool isCanEmpty1, string oldStr = "", string input1Hint = "",
            string okBtnStr = "保存", string dataJson = "", ContactGroupType groupType = ContactGroupType.All,
            string label2 = "", bool isCanEmpty2 = true, string input2Hint = "", string oldStr2 = "")
        {
            Intent intent = new Intent(context, typeof(ContactPersonHandleActivity));
            intent.PutExtra(ContactPersonHandleTypeKey, (int)handleType);
            intent.PutExtra("TitleKey", title);
            intent.PutExtra("StringLabelKey", lable);
            intent.PutExtra("CanEmptyKey1", isCanEmpty1);
            intent.PutExtra("InputHintKey", input1Hint);
            intent.PutExtra("StringExtraKey", oldStr);
            intent.PutExtra("ButtonTextKey", okBtnStr);
            if (!string.IsNullOrEmpty(label2))
            {
                intent.PutExtra("StringLabelKey2", label2);
                intent.PutExtra("StringExtraKey2", oldStr2);
                intent.PutExtra("CanEmptyKey2", isCanEmpty2);
                intent.PutExtra("InputHintKey2", input2Hint);
            }
            // JSON and group type are always written; OnCreate throws if the JSON does not yield a
            // contact.
            intent.PutExtra("JsonDataStrKey", dataJson);
            intent.PutExtra("TypeKey", (int)groupType);
            return intent;
        }
    }
}
