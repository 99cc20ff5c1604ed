/*
 * Holds the views of one account-style list row and fills them from a contact. The constructor
 * inflates the row layout and looks up each child view. SetValue then writes the contact's title,
 * remark, avatar and a fixed right-hand label. Adapters also set the public view properties
 * directly to fill rows with other data.
 */
using BasedComs.Droid;
using Android.Views;
using Android.Widget;
using SELVADEX.BL;
using Java.Interop;
using System;
using BasedComs.Droid.ToolTips;
using JG.AppCore;

namespace SELVADEX.APP
{
    public class MenuHolder4 : ImageHolder
    {
        public TextView UserName { get; set; }
        public TextView RemarkName { get; set; }

        public TextView Other { get; set; }
        public FrameLayout OtherContainer { get; set; }
        public ImageView Arrow { get; set; }

        public View RootView { get; private set; }

        private IContact element;

        public MenuHolder4(LayoutInflater inflater)
        {
            // Inflated with no parent; the adapter returns RootView as the row view and keeps this
            // holder in its Tag.
            RootView = inflater.Inflate(Resource.Layout.account_item, null);
            // HeaderImg is declared on ImageHolder; SetImageBackground is also inherited from
            // there.
            HeaderImg = RootView.FindViewById<ImageView>(Resource.Id.element_header_pic);
            UserName = RootView.FindViewById<TextView>(Resource.Id.element_user_name);
            RemarkName = RootView.FindViewById<TextView>(Resource.Id.element_user_remarkname);
            Other = RootView.FindViewById<TextView>(Resource.Id.right_text);
            OtherContainer = RootView.FindViewById<FrameLayout>(Resource.Id.fm_text);
            Arrow = RootView.FindViewById<ImageView>(Resource.Id.arrow);
        }

        public void SetValue(IContact element)
        {
            this.element = element;
            UserName.Text = element.GetTitle();
            RemarkName.Text = element.GetRemarkTitle();
            // The remark line is hidden when the remark is null, empty or only whitespace; for
            // example "  " trims to "" and gives Gone.
            RemarkName.Visibility = (string.IsNullOrEmpty(element.GetRemarkTitle()) || string.IsNullOrEmpty(element.GetRemarkTitle().Trim())) ? ViewStates.Gone : ViewStates.Visible;
            SetImageBackground(element.GetPicUrl(), attachType: AttachmentTypeEnum.AVATAR);
            Other.Text = "添加";
            Other.Visibility = ViewStates.Visible;
        }
    }
}
