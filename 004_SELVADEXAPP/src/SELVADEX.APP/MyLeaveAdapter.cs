/*
 * Shows a list of comments in rows of the shared rcd_mainlist_adapter layout. GetView inflates a
 * row only when no recycled view is passed in, finds its views once into a MyLeaveHolder kept in
 * the view's Tag, and then SetValue fills it from the comment at that position. RemoveItem drops a
 * comment by ID and refreshes the list.
 */
using System;
using System.Collections.Generic;
using Android.Widget;
using SELVADEX.BL;
using Android.Views;
using Android.Text;
using Android.Content;
using Android.Graphics;
using JG.AppCore;


namespace SELVADEX.APP
{
    public class MyLeaveAdapter : BaseAdapter
    {
        private Context context;

        public List<InfoComment> cmtList { get; set; }

        public MyLeaveAdapter(Context context, List<InfoComment> list)
        {
            this.context = context;
            // A null list becomes an empty one, so Count returns 0 instead of throwing.
            this.cmtList = list ?? new List<InfoComment>();
        }

        public override int Count
        {
            get
            {
                return cmtList.Count;
            }
        }

        public InfoComment GetDataItem(int position)
        {
            return cmtList[position];
        }

        /// <summary>
        /// 从列表中移除评论
        /// </summary>
        /// <param name="cmt">待移除的评论</param>
        public void RemoveItem(InfoComment cmt)
        {
            // Matches on InfoCommentID, not on reference, so a different instance with the same ID
            // still removes the row; only the first match is removed.
            int index = cmtList.FindIndex(delegate(InfoComment n) { return n.InfoCommentID == cmt.InfoCommentID; });
            // For an unknown ID nothing changes and no refresh is raised.
            if (index < 0)
            {
                return;
            }

            cmtList.RemoveAt(index);
            NotifyDataSetChanged(); //重新绑定数据
        }

        public override Java.Lang.Object GetItem(int position)
        {
            // No Java object is built per row; row data is read through GetDataItem instead.
            return null;
        }

        public override long GetItemId(int position)
        {
            // The position doubles as the ID, so IDs shift after a removal.
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            MyLeaveHolder holder = null;
            if (convertView == null)
            {
                holder = new MyLeaveHolder();

                convertView = LayoutInflater.From(context).Inflate(Resource.Layout.rcd_mainlist_adapter, null);

                FindViews(holder, convertView);
                convertView.Tag = holder;
            }
            else
            {
                // For a recycled row, reuse the holder stored when the row was first inflated and
                // skip the FindViewById lookups.
                holder = (MyLeaveHolder)convertView.Tag;
            }

            SetValue(holder, cmtList[position]);

            return convertView;
        }

        //绑定控件
        void FindViews(MyLeaveHolder holder, View view)
        {

            holder.HeaderImg = view.FindViewById<ImageView>(Resource.Id.rcd_head_pic); //图片
            holder.TitleText = view.FindViewById<TextView>(Resource.Id.rcd_title);//标题
            holder.DateText = view.FindViewById<TextView>(Resource.Id.rcd_date);//时间
            holder.ContentText = view.FindViewById<LinkFixedTextView>(Resource.Id.rcd_content);//我的备注
            holder.InfoContent = view.FindViewById<LinkFixedTextView>(Resource.Id.info_content);//咨询内容
            // The layout is shared with RCDAdapter, so the comment-content view is made visible
            // here.
            holder.InfoContent.Visibility = ViewStates.Visible;//咨询内容显示
        }

        /// <summary>
        /// 绑定相应的值到控件上
        /// </summary>
        private void SetValue(MyLeaveHolder holder, InfoComment cmt)
        {
            // Requests the small attachment size, with 0 as the default image where RCDAdapter
            // passes a drawable.
            holder.SetImageBackground(cmt.SendUserHeadPic, 0, AttachmentTypeEnum.Small);
            holder.TitleText.Text = cmt.SendRoleName;//发送人
            holder.DateText.Text = cmt.SendDate.ToFriendlyDate();//时间
            holder.ContentText.TextFormatted = EmojiTools.TransEmoji(holder.ContentText.Context, cmt.InfoCmtContent.Desc);//主内容
            //咨询内容
            string infoContent = string.Empty;
            // Prefer the parent content's Desc when it is not empty; otherwise fall back to
            // Content, with null shown as empty. For example, Desc "" and Content null give "".
            if (cmt.ParentBaseContent != null && !string.IsNullOrEmpty(cmt.ParentBaseContent.Desc))
            {
                infoContent = cmt.ParentBaseContent.Desc;
            }
            else
            {
                infoContent = cmt.Content ?? "";
            }
            holder.InfoContent.TextFormatted = EmojiTools.TransEmoji(holder.InfoContent.Context, infoContent);

        }
    }
}
