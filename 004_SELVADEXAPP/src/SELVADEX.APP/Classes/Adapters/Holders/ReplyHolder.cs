/*
 * Binds one comment row: FindViews looks up the row's views once, then SetValue fills them from an
 * InfoComment each time the row is shown. SetValue writes to those views directly, so it must run
 * after FindViews. The attachment grid's adapter is kept across calls and refilled, and the shared
 * click listener is re-pointed at the comment's sender, so a reused row keeps neither the previous
 * comment's images nor its click target.
 */
using System.Linq;
using BasedComs.Droid.Commons;
using SELVADEX.BL;

using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace SELVADEX.APP
{
    /// <summary>
    /// 评论布局Holder
    /// </summary>
    public class ReplyHolder : ImageHolder
    {
        public TextView replyUserName { get; set; }
        public TextView replyDate { get; set; }
        public LinkFixedTextView replyContent { get; set; }
        public UxGridView replyAttach { get; set; }
        private GridViewImageAdapter adapter;
        public virtual void FindViews(View parent)
        {
            HeaderImg = parent.FindViewById<ImageView>(Resource.Id.R_HeaderImg);
            replyUserName = parent.FindViewById<TextView>(Resource.Id.R_UserNameText);
            replyDate = parent.FindViewById<TextView>(Resource.Id.R_DateText);
            replyContent = parent.FindViewById<LinkFixedTextView>(Resource.Id.R_ContentExText);
            replyAttach = parent.FindViewById<UxGridView>(Resource.Id.R_AttachGridView);
        }

        public override void SetOnHeadOrNameClick(HeadAndNameClickListener listener)
        {
            // The base attaches the listener to the avatar; the name text then becomes a second
            // click target.
            base.SetOnHeadOrNameClick(listener);
            if (replyUserName != null)
            {
                replyUserName.SetOnClickListener(listener);
            }
        }

        public void SetValue(InfoComment comment)
        {
            SetImageBackground(comment.SendUserHeadPic, Resource.Drawable.avatar_2);
            replyUserName.Text = comment.SendRoleName;
            replyDate.Text = JG.AppCore.DateTimeExtension.ToFriendlyDate2(comment.SendDate);
            replyContent.TextFormatted = EmojiTools.TransEmoji(replyContent.Context, comment.InfoCmtContent.Desc);

            if (comment.InfoCmtContent.ImageList != null
               && comment.InfoCmtContent.ImageList.Any())
            {
                //评论图片Grid单击事件
                replyAttach.OnItemClickListener = new ImageAdapterItemClick(replyAttach.Context, comment.InfoCmtContent.ImageList.SubTypeToParentType<ImageContent, BaseContent>(), ActivityValue.ImgScanActionList, PhotoBrowserType.HttpUrl);
                // A reused row refills its existing adapter with the new thumbnail URLs instead of
                // building another one.
                if (adapter != null)
                {
                    adapter.ChangeDatas(comment.InfoCmtContent.ImageList.Select(n => n.ThumbImg).ToList());
                }
                else
                {
                    adapter = new GridViewImageAdapter(replyUserName.Context, comment.InfoCmtContent.ImageList.Select(n => n.ThumbImg).ToList(), 50);
                    replyAttach.Adapter = adapter;
                }
            }
            else
            {
                if (adapter != null)
                {
                    // With no images, clearing the adapter removes thumbnails left from an earlier
                    // comment shown in this reused row.
                    replyAttach.Adapter = null;
                    adapter = null;
                }
            }

            // Stays null until SetOnHeadOrNameClick is called; after that each bind points the
            // listener at this comment's sender and reattaches it to avatar and name.
            if (headAndNameClickListener != null)
            {
                headAndNameClickListener.UpdateData(comment.SendUserID, comment.SendRoleID, comment.SendRoleName);
                HeaderImg.SetOnClickListener(headAndNameClickListener);
                replyUserName.SetOnClickListener(headAndNameClickListener);
            }
        }
    }
}
