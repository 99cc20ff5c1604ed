/*
 * Two detail screens for a contact group built on ContactGroupManagerActivity. The first shows a
 * group the user already belongs to: edit arrows and the action button are hidden, and the group
 * number is fetched when missing. Taps open member handling, the admin list or a QR card. The
 * second adds a join mode, chosen by a boolean intent extra, that suppresses member details and
 * shows a single join button driven by a GroupCard. Each screen has a static launcher that
 * serializes its arguments into intent extras.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Java.Interop;

using BasedComs.Droid.ToolTips;
using JG.AppCore;
using SELVADEX.BL;
using static SELVADEX.APP.ActivityDataKey;

namespace SELVADEX.APP
{
    [Activity(Label = "CreateContactGroup", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, MainLauncher = false)]
    public class ContactGroupViewingActivity : ContactGroupManagerActivity
    {
        protected override void InitValue()
        {
            base.InitValue();
            this.zumingArrow.Visibility = ViewStates.Invisible;
            this.fenleiArrow.Visibility = ViewStates.Invisible;
            this.commonBtnLayout.Visibility = ViewStates.Gone;
            this.headerTitle.Text = this.contactGroup.GroupName;
            this.glyLayout.Click += new EventHandler(glyLayout_Click);
            this.ewmLayout.Click += new EventHandler(ewmLayout_Click);
            if (this.holderList != null)
            {
                foreach (DetailLineHolder holder in holderList)
                {
                    // Removing before adding keeps exactly one handler per row even if InitValue
                    // runs again; a new delegate for the same method and target compares equal, so
                    // the removal matches.
                    holder.ContentRoot.Click -= new EventHandler(ContentRoot_Click);
                    holder.ContentRoot.Click += new EventHandler(ContentRoot_Click);
                }
            }
            this.ReloadingGroupNo();
        }

        async private void ReloadingGroupNo()
        {
            try
            {
                // Only a missing number (zero or negative) triggers a server lookup by company,
                // type and group ID, and the first result's GroupNo is copied in.
                if (contactGroup.GroupNo <= 0)
                {
                    APITResult<List<ContactGroup>> result = await ContactBL.GetInstance().GetContactGroupAsync(contactGroup.CompanyID, contactGroup.GroupType, contactGroup.GroupID, true);
                    if (result.Ret != 0)
                    {
                        // The thrown error lands in the empty catch below, so a failed lookup just
                        // leaves the number label unchanged.
                        throw new OperationException(result.Msg);
                    }
                    if (result.Ret == 0 && result.Data != null && result.Data.Count > 0)
                    {
                        contactGroup.GroupNo = result.Data[0].GroupNo;
                        // The label is set through RunOnUiThread so the view is touched on the UI
                        // thread; the null check skips the update when zuhaoText is not set.
                        this.RunOnUiThread(() =>
                        {
                            if (this.zuhaoText != null)
                            {
                                this.zuhaoText.Text = this.contactGroup.GroupNo.ToString();
                            }
                        });
                    }
                }
            }
            catch
            {
                //不处理
            }
        }

        private void ewmLayout_Click(object sender, EventArgs e)
        {
            // The QR payload comes from QrCodeBL for this group, the prompt appends groupPrefix to
            // the scan-to-join text, and the group's picture URL is passed along with it.
            string urlStr = QrCodeBL.GetInstance().GetQrContactGroup(this.contactGroup);
            string msg = "用优信扫一扫上面的二维码图案，加入" + groupPrefix;
            IntentUtil.RunQRCodeActivity(this, "二维码名片", "返回", urlStr, this.contactGroup.GetPicUrl(), msg);
        }
        private void glyLayout_Click(object sender, EventArgs e)
        {
            try
            {
                // With no admins there is nothing to list, so the tap is ignored; a null list
                // throws and is reported by the toast below.
                if (this.groupAdminLst.Count <= 0)
                    return;
                CGPHandleActivity.RunCGPHandleActivity(this,company, contactGroup, "管理员", false, true);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        private void ContentRoot_Click(object sender, EventArgs e)
        {
            try
            {
                // defValue becomes the tapped row's label text and GroupMemberType its tag. They
                // fall back to empty and zero when the sender is not a RelativeLayout or the
                // values are missing.
                string defValue = "";
                Int16 GroupMemberType = 0;
                if (sender is RelativeLayout)
                {
                    RelativeLayout rl = (RelativeLayout)sender;
                    if (rl.Tag != null)
                    {
                        // The tag is converted to an sbyte and widened to Int16; a tag of another
                        // type throws and is shown through the outer toast.
                        GroupMemberType = (sbyte)rl.Tag;
                    }
                    // A missing label view is ignored, so the handler still opens with an empty
                    // label.
                    try
                    {
                        defValue = rl.FindViewById<TextView>(Resource.Id.group_manager_line_label).Text;
                    }
                    catch (Exception)
                    {
                    }
                }
                CGPHandleActivity.RunCGPHandleActivity(this,
                    company, contactGroup, defValue, false, false, GroupMemberType);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }
        [Export]
        public void OnView_Click(Android.Views.View v)
        {
            try
            {
                if (v.Id == Resource.Id.group_details_homeButton)
                {
                    this.Finish();
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }
        /// <summary>
        /// The company goes under JsonDataStrKey and the group under JsonDataStrKey2, both
        /// serialized to JSON strings.
        /// </summary>
        public static void RunContactGroupViewingActivity(Context context, Company company, ContactGroup contactGroup)
        {
            Intent it = new Intent(context, typeof(ContactGroupViewingActivity));
            it.PutExtra(JsonDataStrKey, JsonHelper.GetJson<Company>(company));
            it.PutExtra(JsonDataStrKey2, JsonHelper.GetJson<ContactGroup>(contactGroup));
            context.StartActivity(it);
        }
    }

    [Activity(Label = "CreateContactGroup", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, MainLauncher = false)]
    public class ContactGroupViewingActivity2 : ContactGroupManagerActivity
    {
        /// <summary>
        /// True when opened to join a group; groupCard then holds the card that records the request
        /// state.
        /// </summary>
        bool mIsJoin = false;
        GroupCard groupCard;
        protected override void UpdateAdminCnt()
        {
            if (this.mIsJoin)
            {
                this.glyLayout.Visibility = ViewStates.Gone;
            }
            else
            {
                base.UpdateAdminCnt();
            }
        }
        protected override void AddDetailLines()
        {
            if (!this.mIsJoin)
            {
                base.AddDetailLines();
            }
        }
        protected override void UpdateOhterCount()
        {
            if (!this.mIsJoin)
            {
                base.UpdateOhterCount();
            }
        }
        /// <summary>
        /// Left empty because in this activity JsonDataStrKey carries a GroupCard rather than a
        /// Company.
        /// </summary>
        protected override void GetCompanyExtra() { }

        /// <summary>
        /// In join mode, when joining is allowed, an enabled "加入" button appears if no request is
        /// pending, and always for RELATION groups. Any other join case shows a disabled button
        /// reading "已申请" or "不允许申请加入", depending on IsAllowJoin. For example, IsAllowJoin true,
        /// IsRequest true and a non-RELATION type give the disabled "已申请" button. Outside join mode
        /// the button is hidden.
        /// </summary>
        protected void InitCommonBtn()
        {
            if (this.mIsJoin)
            {
                if (this.contactGroup.IsAllowJoin)
                {
                    if (!groupCard.IsRequest || contactGroup.GroupType == ContactGroupType.RELATION)
                    {
                        this.commonBtn.Text = "加入";
                        this.commonBtnLayout.Visibility = ViewStates.Visible;
                        return;
                    }
                }
                this.commonBtn.Text = contactGroup.IsAllowJoin ? "已申请" : "不允许申请加入";
                this.commonBtn.Enabled = false;
                this.commonBtnLayout.Visibility = ViewStates.Visible;
                return;
            }
            this.commonBtnLayout.Visibility = ViewStates.Gone;
        }
        protected override void InitValue()
        {
            // The join flag and card are read before base.InitValue, so mIsJoin is already set for
            // the overridden hooks above. A missing or unparsable card throws OperationException.
            mIsJoin = this.Intent.GetBooleanExtra(BooleanKey, false);
            if (mIsJoin)
            {
                string groupCardStr = this.Intent.GetStringExtra(JsonDataStrKey);
                if (String.IsNullOrEmpty(groupCardStr))
                {
                    throw new OperationException("数据错误");
                }
                this.groupCard = JsonHelper.ParseFromJson<GroupCard>(groupCardStr);
                if (this.groupCard == null)
                {
                    throw new OperationException("数据错误");
                }
            }
            base.InitValue();
            this.zumingArrow.Visibility = ViewStates.Invisible;
            this.fenleiArrow.Visibility = ViewStates.Invisible;
            this.ewmLayout.Visibility = ViewStates.Gone;
            this.InitCommonBtn();
            this.headerTitle.Text = this.contactGroup.GroupName;
        }
        [Export]
        public async void OnView_Click(Android.Views.View v)
        {
            try
            {
                if (v.Id == Resource.Id.group_details_homeButton)
                {
                    this.Finish();
                }
                else if (v.Id == Resource.Id.commonLoginBtn)
                {
                    await GroupCardAdapter.JoinGroup(this, groupCard);
                    this.InitCommonBtn();
                }
            }
            catch (System.Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Only successful results are handled. For a join request, the returned intent may
            // carry an updated GroupCard as JSON, which replaces the current card and refreshes
            // the button; an empty string leaves everything as it was.
            if (resultCode != Result.Ok)
            {
                return;
            }
            if (requestCode == ActivityRequestCode.RequestJoinGroupCode)
            {
                String jsonStr = data.GetStringExtra(JsonDataStrKey);
                if (String.IsNullOrEmpty(jsonStr)) { return; }
                groupCard = JsonHelper.ParseFromJson<GroupCard>(jsonStr);
                InitCommonBtn();
            }
        }
        public static void RunContactGroupViewing2Activity(Context context, ContactGroup contactGroup, bool isJoin, GroupCard groupCard)
        {
            Intent it = new Intent(context, typeof(ContactGroupViewingActivity2));
            it.PutExtra(JsonDataStrKey2, JsonHelper.GetJson<ContactGroup>(contactGroup));
            // The join flag and card are added only in join mode; without them InitValue reads the
            // flag as false and never looks for a card.
            if (isJoin)
            {
                it.PutExtra(BooleanKey, isJoin);
                it.PutExtra(JsonDataStrKey, JsonHelper.GetJson<GroupCard>(groupCard));
            }
            context.StartActivity(it);
        }
    }
}
