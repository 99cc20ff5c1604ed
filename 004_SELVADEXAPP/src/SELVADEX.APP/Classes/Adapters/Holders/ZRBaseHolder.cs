/*
 * Binds a row in a like list or a receiver list: FindViews looks up the avatar, name, time and
 * state views, then one of two SetValue overloads fills them. A like record shows avatar and name
 * and hides the time. A receiver record shows its read time or an unread label and picks a state
 * badge from its receive type.
 */
using BasedComs.Droid.Commons;

using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;

using Java.Net;
using SELVADEX.BL;
using JG.AppCore;
using Android.Views;

namespace SELVADEX.APP
{
    /// <summary>
    /// 奖动态点赞记录Holder
    /// </summary>
    public class ZRBaseHolder : ImageHolder
    {
        public TextView UserName { get; set; }
        public TextView ReceiveTime { get; set; }
        public TextView DevState { get; set; }

        public void FindViews(View parent)
        {
            HeaderImg = parent.FindViewById<ImageView>(Resource.Id.ZanRecord_HeaderImg);
            UserName = parent.FindViewById<TextView>(Resource.Id.ZanRecord_UserName);
            ReceiveTime = parent.FindViewById<TextView>(Resource.Id.ZanRecord_ReceiveTime);
            DevState = parent.FindViewById<TextView>(Resource.Id.DevState);
        }

        public override void SetOnHeadOrNameClick(HeadAndNameClickListener listener)
        {
            // The base attaches the listener to the avatar; the name gets the same target here.
            base.SetOnHeadOrNameClick(listener);
            if (UserName != null)
            {
                UserName.SetOnClickListener(listener);
            }
        }

        public void SetValue(InfoFavor favor)
        {
            SetImageBackground(favor.RoleHeadPic, Resource.Drawable.avatar_2);
            UserName.Text = favor.RoleName;
            // Gone removes the time view from the layout; this overload leaves DevState as it was.
            ReceiveTime.Visibility = ViewStates.Gone;
        }

        public void SetValue(InfoReceiveRole data)
        {
            SetImageBackground(data.RvUserHeadPic, Resource.Drawable.avatar_2);
            UserName.Text = data.RvRoleName;
            // Unread receivers show a fixed unread text instead of a date.
            if (data.IsReceived)
            {
                ReceiveTime.Text = data.ReceiveDate.ToFriendlyDate();
            }
            else
            {
                ReceiveTime.Text = "未阅读";
            }
            // Each of the three known receive types picks its own badge drawable; any other type
            // hides the badge with Invisible, which keeps its space in the layout.
            if (data.ReceiveType == InfoReceiveTypeEnum.Developer)
            {
                DevState.Visibility = ViewStates.Visible;
                DevState.SetBackgroundResource(Resource.Drawable.state_dev);
            }
            else if (data.ReceiveType == InfoReceiveTypeEnum.Developing)
            {
                DevState.Visibility = ViewStates.Visible;
                DevState.SetBackgroundResource(Resource.Drawable.state_dev_ing);
            }
            else if (data.ReceiveType == InfoReceiveTypeEnum.UnDeveloper)
            {
                DevState.Visibility = ViewStates.Visible;
                DevState.SetBackgroundResource(Resource.Drawable.state_dev_un);
            }
            else
            {
                DevState.Visibility = ViewStates.Invisible;
            }
        }
    }
}
