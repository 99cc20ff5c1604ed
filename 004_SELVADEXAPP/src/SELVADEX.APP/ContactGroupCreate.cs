/*
 * Group-creation screen. It reads the company id from the intent, makes the group name editable
 * and adds a footer button that opens the contact picker for that company. The current selection
 * is handed to the picker through the static ContactBL.mContactSelectionData. When the picker
 * returns Ok, its result is cloned into this screen's selection and the avatar strip is redrawn.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using BasedComs.Droid.ToolTips;
using JG.AppCore;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    [Activity(Label = "CreateContactGroup", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ContactGroupCreateActivity : ContactGroupBaseActivity
    {
        private long companyId;
        protected override void InitValue()
        {
            companyId = Intent.GetLongExtra(ActivityDataKey.CompanyIDKey, 0);
            groupNameInput.SwitchEditable(true);
            commonBtn.Text = "创建组";
            commonBtn.SetBackgroundResource(Resource.Drawable.floating_button);
            AddAddImgView(Resource.Drawable.icon_add, ScrollFooterViewClick);
        }

        private void ScrollFooterViewClick(object sender, EventArgs e)
        {
            // The picker gets the current selection, or an empty dictionary when nothing has been
            // chosen yet, so this line never passes it null. 11009 is the request code that
            // OnActivityResult matches.
            ContactBL.mContactSelectionData = this.mContactSelectionData ?? new Dictionary<string, IContact>();
            IntentUtil.RunSelectContactForResult(this, "添加管理员", 11009, ContactAdapterType.SendInfoByCompany,
                            this.companyId);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            try
            {
                base.OnActivityResult(requestCode, resultCode, data);
                // A cancelled or failed picker result leaves the selection unchanged.
                if (resultCode != Result.Ok)
                {
                    return;
                }
                if (requestCode == 11009)
                {
                    // The clone is taken before the shared dictionary is replaced with a new empty
                    // one, and this screen keeps the clone, not the shared instance.
                    ContactSelectCloneUtil.Clone();
                    this.mContactSelectionData = ContactSelectCloneUtil.mContactSelectionCloneData;
                    ContactBL.mContactSelectionData = new Dictionary<string, IContact>();
                    UpdateGlyImageItems();
                }
                
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        protected override void FenNeiClickHandle() //添加部门
        {
            
        }

        protected override void XueShengClickHandle() //添加学生
        {
            ContactBL.mContactSelectionData = mContactSelectionData;
        }

        protected override void JiaZhangClickHandle() //添加家长
        {
            ContactBL.mContactSelectionData = mContactSelectionData;
        }

        protected override void QRCodeClickHanldle() // 扫描二维码
        {
            
        }

        protected override void Z2byzmClickHanldle()
        {
            
        }

        protected override void YqmChangeClickHanldle() //修改邀请码
        {

        }

        protected override void BottomBtnClickHanldle() //底部按钮处理
        {

        }

        public static void RunContactGroupCreateActivity(Context context)
        {
            // The activity is started with StartActivity and no extras, so no result comes back to
            // the caller.
            Intent intent = new Intent(context, typeof(ContactGroupCreateActivity));
            context.StartActivity(intent);
        }
    }
}
