using Android.Views;
using Android.Widget;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    /// <summary>
    /// 通讯录分组头
    /// </summary>
    public class ContactGroupHolder : Java.Lang.Object
    {
        public TextView GroupName { get; set; }
    }

    /// <summary>
    /// 通讯录一项：头像、名称、备注、身份、开通状态、人数
    /// </summary>
    public class ContactChildHolder : Java.Lang.Object
    {
        public ImageView ContactPic { get; set; }
        public TextView UserName { get; set; }
        public TextView RemarkName { get; set; }
        public TextView DevState { get; set; }
        public TextView OtherRoleTag { get; set; }
        public TextView RightArrow { get; set; }
        public int GroupPosition { get; set; }
        public int ChildPosition { get; set; }

        public virtual void SetValue(IContact element, ContactAdapterType editType)
        {
            UserName.Text = element.GetTitle();
            SetText(RemarkName, element.GetRemarkTitle());
            SetText(OtherRoleTag, element.GetRoleTitle());
            SetText(DevState, element.GetAppStatus() == ContactAppStatus.Sms ? "短信" : "");
            SetText(RightArrow, element.GetPeopleCountDesc());
            ContactUtil.SetContactPic(ContactPic, element);
        }

        private static void SetText(TextView view, string text)
        {
            if (view == null) return;
            view.Text = text;
            view.Visibility = string.IsNullOrEmpty(text) || string.IsNullOrEmpty(text.Trim()) ? ViewStates.Gone : ViewStates.Visible;
        }
    }

    /// <summary>
    /// 可多选的通讯录一项：复选框显示是否已选
    /// </summary>
    public class ContactSelectChildHolder : ContactChildHolder
    {
        public CheckBox SelectedCheck { get; set; }

        public override void SetValue(IContact element, ContactAdapterType editType)
        {
            base.SetValue(element, editType);
            SelectedCheck.Checked = element.IsSelected();
        }
    }
}
