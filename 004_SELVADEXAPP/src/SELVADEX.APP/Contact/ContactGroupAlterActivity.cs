/*
 * Shows and edits an existing contact group's details, building on the group-management screen it
 * inherits and adding handlers for its rows and buttons. InitValue subscribes to ContactBL change
 * events, which OnDestroy removes again, and wires the click handlers. Some rows open other
 * activities, and some call async update methods. Name and category edits come back through
 * OnActivityResult, which skips unchanged values before calling an updater. Each updater shows the
 * new value first, sends it through ContactBL.UpdateGroupAsync with the group's other fields
 * unchanged, and restores the old value on failure.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SELVADEX.BL;
using BasedComs.Droid.ToolTips;
using JG.AppCore;

namespace SELVADEX.APP
{
    /// <summary>
    /// 编辑组详情
    /// </summary>
    [Activity(Label = "CreateContactGroup", MainLauncher = false, ScreenOrientation = ScreenOrientation.Portrait)]
    public class ContactGroupAlterActivity : ContactGroupManagerActivity
    {

        protected override void OnDestroy()
        {
            // Both handlers are removed here so the ContactBL singleton stops calling into this
            // activity once it is destroyed. These lines must mirror the subscriptions made in
            // InitValue.
            ContactBL.GetInstance().OnContactGroupAndContactChanged -= ContactGroupAlterActivity_OnContactGroupAndContactChanged;
            ContactBL.GetInstance().OnContactGroupAdminChanged -= ContactGroupAlterActivity_OnContactGroupAdminChanged;
            base.OnDestroy();
        }

        //成为管理员
        void ContactGroupAlterActivity_OnContactGroupAdminChanged(object sender, ContactGroupAdminChangedArgs e)
        {
            // The admin-count refresh is posted to the UI thread because it touches views. Any
            // exception is swallowed so that a failed refresh cannot crash the screen.
            AppUtil.RunActionOnUIThread(this, () =>
                {
                    try
                    {
                        this.UpdateAdminCnt();
                    }
                    catch (Exception) { }
                });
        }

        void ContactGroupAlterActivity_OnContactGroupAndContactChanged(object sender, ContactGroupAndContactChangedArgs e)
        {
            // Uses the same pattern as the admin handler: the member count is refreshed on the UI
            // thread and errors are ignored.
            AppUtil.RunActionOnUIThread(this, () =>
                {
                    try
                    {
                        this.UpdateOhterCount();
                    }
                    catch (Exception) { }
                });
        }

        protected override void InitValue()
        {
            // Base initialisation runs before contactGroup, holderList and the layout fields below
            // are read.
            base.InitValue();
            //监听通知
            ContactBL.GetInstance().OnContactGroupAndContactChanged -= ContactGroupAlterActivity_OnContactGroupAndContactChanged;
            // Removing each handler before adding it keeps exactly one subscription even if
            // InitValue runs more than once. Removing a handler that was never added does nothing
            // for C# events.
            ContactBL.GetInstance().OnContactGroupAdminChanged -= ContactGroupAlterActivity_OnContactGroupAdminChanged;
            ContactBL.GetInstance().OnContactGroupAndContactChanged += ContactGroupAlterActivity_OnContactGroupAndContactChanged;
            ContactBL.GetInstance().OnContactGroupAdminChanged += ContactGroupAlterActivity_OnContactGroupAdminChanged;
            //二维码
            this.ewmLayout.Click += new EventHandler(Layout_Click);
            //管理员
            this.glyLayout.Click += new EventHandler(Layout_Click);
            //允许加入
            this.yxjrLayout.Click += new EventHandler(Layout_Click);

            // For the 通讯录 group type, the name and category rows get no click handlers and their
            // arrows are hidden. The delete button is also removed for that type. Every other type
            // gets the edit handlers, and the common button becomes the delete button.
            if (contactGroup.GroupType != ContactGroupType.通讯录)
            {
                //组名
                this.zumingLayout.Click += new EventHandler(Layout_Click);
                //修改分类
                this.fenleiLayout.Click += new EventHandler(Layout_Click);
                this.commonBtn.SetBackgroundResource(Resource.Mipmap.ContactCreateDelBtn);
                this.commonBtn.Text = "删除组";
            }
            else
            {
                this.commonBtn.Visibility = ViewStates.Gone;
                this.zumingArrow.Visibility = ViewStates.Invisible;
                this.fenleiArrow.Visibility = ViewStates.Invisible;
            }

            // Each row's ContentRoot gets ContentRoot_Click. The remove-then-add pair works
            // because delegates built from the same target and method compare equal, so each row
            // ends up with one handler.
            if (holderList != null)
            {
                foreach (var item in holderList)
                {
                    item.ContentRoot.Click -= new EventHandler(ContentRoot_Click);
                    item.ContentRoot.Click += new EventHandler(ContentRoot_Click);
                }
            }
        }

        void ContentRoot_Click(object sender, EventArgs e)
        {
            try
            {
                // When the sender is not a RelativeLayout, or has no tag or label, an empty name
                // and id 0 are passed on.
                var name = "";
                var urId = (short)0;
                if (sender is RelativeLayout)
                {
                    var v = (RelativeLayout)sender;
                    // The row's Tag holds its id as an sbyte, which is widened to short for
                    // RunCGPHandleActivity.
                    if (v.Tag != null) urId = (sbyte)v.Tag;
                    try
                    {
                        // If the label lookup fails, the error is ignored so the handle screen
                        // still opens, just with an empty name.
                        name = v.FindViewById<TextView>(Resource.Id.group_manager_line_label).Text;
                    }
                    catch (Exception)
                    {
                    }
                }
                // Opens CGPHandleActivity for this company and group, using the tapped row's label
                // and id.
                CGPHandleActivity.RunCGPHandleActivity(this, company, contactGroup, name, true, false, urId);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex));
            }
        }

        void Layout_Click(object sender, EventArgs e)
        {
            try
            {
                // All layouts wired in InitValue share this handler, and the view id picks the
                // action.
                var laytout = (View)sender;
                if (laytout.Id == Resource.Id.group_details_zumingLayout)
                {
                    //组名修改
                    IntentUtil.RunToAddStringActivity(this, "修改组名", groupPrefix + "名", ActivityRequestCode.RequestStringCode, false, zumingText.Text, "请输入" + groupPrefix + "名称", Android.Text.InputTypes.Null, "确定");
                }
                else if (laytout.Id == Resource.Id.group_details_fenleiLayout)
                {
                    // 11008 is the request code that OnActivityResult matches to receive the
                    // chosen category.
                    SelectGroupTypeActivity.RunToSelectGroupType(this, contactGroup.CompanyID, 11008);
                }
                else if (laytout.Id == Resource.Id.group_details_erweimaLayout)
                {
                    //扫一扫
                    string qrCodeContent = QrCodeBL.GetInstance().GetQrContactGroup(contactGroup);
                    string msgContent = "用优信扫一扫上面的二维码图案，加入" + groupPrefix;
                    // Shows the group's QR content together with its picture URL and a join
                    // message that includes groupPrefix.
                    IntentUtil.RunQRCodeActivity(this, "二维码名片", "返回", qrCodeContent, contactGroup.GetPicUrl(), msgContent);
                }
                else if (laytout.Id == Resource.Id.group_details_yxjLayout)
                {
                    // Tapping the row flips the allow-join setting immediately; no separate screen
                    // is opened.
                    AlterGroupIsAllowAsync();
                }
                else if (laytout.Id == Resource.Id.group_manager_line_root)
                {
                    //管理员
                    CGPHandleActivity.RunCGPHandleActivity(this, company, contactGroup, "管理员", true, true);
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex));
            }
        }

        /// <summary>
        /// Export exposes this method to Java by name so a layout's onClick attribute can call it.
        /// </summary>
        [Java.Interop.Export]
        public void OnView_Click(View v)
        {
            try
            {
                if (v.Id == Resource.Id.group_details_homeButton)
                {
                    this.Finish();
                }
                else if (v.Id == Resource.Id.commonLoginBtn)
                {
                    // Deleting the group is gated by a password dialog whose input is masked. The
                    // dialog passes the entered text to DelGroup as its callback.
                    var inputDialog = new InputDialogBuilder(this);
                    inputDialog.GetInputEditText().TransformationMethod = Android.Text.Method.PasswordTransformationMethod.Instance;
                    inputDialog.Show("删除组", string.Format("输入{0}密码才可解散组", "优信"),
                        DelGroup, string.Format("请输入{0}密码", "优信"), false, true);
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex));
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            try
            {
                base.OnActivityResult(requestCode, resultCode, data);
                // Cancelled results are ignored, so nothing changes when the user backs out of the
                // child screen.
                if (resultCode != Result.Ok) return;
                if (requestCode == ActivityRequestCode.RequestStringCode)
                {
                    var uName = data.GetStringExtra("StringExtraReturnKey");
                    // An unchanged name returns early, which avoids a server round trip.
                    if (contactGroup.GroupName.Equals(uName)) return;
                    AlterGroupNameAsync(uName);
                }
                else if (requestCode == 11008)
                {
                    var jsonStr = data.GetStringExtra("JsonDataStrKey");
                    if (!string.IsNullOrEmpty(jsonStr))
                    {
                        // The selected category arrives as JSON. If its id equals the current
                        // GrpTypeID, no update is sent.
                        var grpType = JsonHelper.ParseFromJson<StaffGrpType>(jsonStr);
                        if (contactGroup.GrpTypeID == grpType.StaffGroupTypeID) return;
                        AlterGroupGrpTypeAsync(grpType);
                    }
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex));
            }
        }

        async void AlterGroupNameAsync(string groupName)
        {
            // The old text is saved and the new name is shown in both the field and the header
            // before the server replies. The catch block puts the old text back.
            var oldName = this.zumingText.Text;
            this.zumingText.Text = groupName;
            this.headerTitle.Text = groupName;
            var progDialog = MsgDialog.Builder(this);
            progDialog.ShowProgress("正在修改" + groupPrefix + "名，请稍后...");
            try
            {
                // Every argument except the name comes from the current contactGroup, so only the
                // name changes on the server.
                var result = await ContactBL.GetInstance().UpdateGroupAsync(contactGroup.CompanyID, contactGroup.GroupType, contactGroup.GroupID, groupName, contactGroup.GrpTypeID, contactGroup.IsAllowJoin);
                // A nonzero Ret counts as failure. Its message is thrown so that the catch block
                // reverts the UI and shows it.
                if (result.Ret != 0)
                {
                    throw new OperationException(result.Message);
                }
                // If the server returns the updated group, it replaces the local copy. Otherwise
                // only the changed field is patched locally.
                if (result.Data != null)
                {
                    contactGroup = result.Data;
                }
                else
                {
                    contactGroup.GroupName = groupName;
                }
                MsgToast.ShowToast(this, "成功修改" + groupPrefix + "名");
            }
            catch (Exception ex)
            {
                this.zumingText.Text = oldName;
                this.headerTitle.Text = oldName;
                MsgToast.Builder(this).ShowIconToast("修改" + groupPrefix + "名失败：\n" + ExceptionUtil.GetExceptionMsg(ex));
            }
            finally
            {
                // The progress dialog is hidden whether the update succeeded or failed.
                progDialog.Hide();
            }
        }

        async void AlterGroupGrpTypeAsync(StaffGrpType grpType)
        {
            var oldText = this.fenleiText.Text;
            this.fenleiText.Text = grpType.StaffGroupTypeName;
            var progDialog = MsgDialog.Builder(this);
            progDialog.ShowProgress("正在修改分类，请稍后...");
            try
            {
                // Only the category id differs from the current group's values.
                var result = await ContactBL.GetInstance().UpdateGroupAsync(contactGroup.CompanyID, contactGroup.GroupType, contactGroup.GroupID, contactGroup.GroupName, grpType.StaffGroupTypeID, contactGroup.IsAllowJoin);
                if (result.Ret != 0)
                {
                    throw new OperationException(result.Message);
                }
                if (result.Data != null)
                {
                    contactGroup = result.Data;
                }
                else
                {
                    // The id, name and order number are patched together so the local category
                    // fields stay consistent with each other.
                    contactGroup.GrpTypeID = grpType.StaffGroupTypeID;
                    contactGroup.GrpTypeName = grpType.StaffGroupTypeName;
                    contactGroup.GrpTypeOrderNo = grpType.OrderNo;
                }
                MsgToast.ShowToast(this, "成功修改分类");
            }
            catch (Exception ex)
            {
                this.fenleiText.Text = oldText;
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex));
            }
            finally
            {
                progDialog.Hide();
            }
        }

        async void AlterGroupIsAllowAsync()
        {
            // The checkbox is flipped first, and its new state is the value sent. For example, if
            // it was checked, it becomes unchecked and false is sent.
            this.yxjrCheck.Checked = !this.yxjrCheck.Checked;
            var progDialog = MsgDialog.Builder(this);
            progDialog.ShowProgress("正在修改加入权限，请稍后...");
            try
            {
                var result = await ContactBL.GetInstance().UpdateGroupAsync(contactGroup.CompanyID, contactGroup.GroupType, contactGroup.GroupID, contactGroup.GroupName,
                    contactGroup.GrpTypeID, yxjrCheck.Checked);
                if (result.Ret != 0)
                {
                    throw new OperationException(result.Message);
                }
                if (result.Data != null)
                {
                    contactGroup = result.Data;
                }
                else
                {
                    contactGroup.IsAllowJoin = yxjrCheck.Checked;
                }
                MsgToast.ShowToast(this, "成功修改权限");
            }
            catch (Exception ex)
            {
                // Negating the checkbox a second time restores the state it had before the tap.
                this.yxjrCheck.Checked = !this.yxjrCheck.Checked;
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex));
            }
            finally
            {
                progDialog.Hide();
            }
        }

        async void DelGroup(string ucPsg)
        {
            MsgDialog progDialog = null;
            try
            {
                // Empty input is rejected first. Otherwise the encoded password is compared with
                // the stored token's password. The progress dialog is created only after this
                // check, which is why the finally block tests it for null.
                if (string.IsNullOrEmpty(ucPsg) || !UserBL.EncodePassword(ucPsg).Equals(AppData.Main.UserToken.Password))
                {
                    throw new OperationException("密码输入错误");
                }
                progDialog = MsgDialog.Builder(this);
                progDialog.ShowProgress("正在处理,请稍后...");
                var result = await ContactBL.GetInstance().DeleteGroupAsync(contactGroup.CompanyID, contactGroup.GroupType, contactGroup.GroupID);
                if (result.Ret != 0)
                {
                    throw new OperationException(result.Message);
                }
                // Waits 500 ms on the current thread before showing the success toast and closing
                // the screen.
                System.Threading.Thread.Sleep(500);
                MsgToast.ShowToast(this, "删除成功");
                this.Finish();
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex));
            }
            finally
            {
                // progDialog stays null when the password check throws, so the null test prevents
                // calling Hide on nothing.
                if (progDialog != null) progDialog.Hide();
            }
        }

        /// <summary>
        /// Serialises the company and the group to JSON under two extras keys and starts this
        /// activity. Whatever reads the extras must use the same keys.
        /// </summary>
        public static void RunContactGroupAlterActivity(Context context, Company company, ContactGroup contactGroup)
        {
            var intent = new Intent(context, typeof(ContactGroupAlterActivity));
            intent.PutExtra("JsonDataStrKey", JsonHelper.GetJson<Company>(company));
            intent.PutExtra("JsonDataStrKey2", JsonHelper.GetJson<ContactGroup>(contactGroup));
            context.StartActivity(intent);
        }



    }
}
