/*
 * Shows drafts or favorites, both seen through IRCDBase, in rows of the rcd_mainlist_adapter
 * layout. The contentType given at construction decides which holder subtype GetView creates, and
 * which subtype it casts recycled views back to. FindViews and SetValue first handle the views
 * that all holders share. They then hand off by runtime type to an overload for the subtype's
 * extra views and default image. RemoveItem and ChangeData edit the source list and raise a
 * refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Widget;
using Android.Views;
using Android.Text;
using Android.Graphics;
using Android.Content;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    public class RCDAdapter : BaseAdapter
    {
        private Context context;
        private RCDContentType contentType;

        public List<IRCDBase> ContentList { get; set; }

        public RCDAdapter(Context context,List<IRCDBase> contentList, RCDContentType contentType)
        {
            // The list is stored as given; unlike ChangeData, null is not replaced here.
            ContentList = contentList;
            this.context = context;
            this.contentType = contentType;
        }

        public override int Count
        {
            get
            {
                return ContentList.Count;
            }
        }

        public IRCDBase GetDataItem(int position)
        {
            return ContentList[position];
        }

        /// <summary>
        /// 从列表中移除内容
        /// </summary>
        /// <param name="position">待移除内容的位置</param>
        public void RemoveItem(int position)
        {
            // Out-of-range positions are ignored, and no refresh is raised.
            if (position >= 0 && position < ContentList.Count)
            {
                ContentList.RemoveAt(position);
                NotifyDataSetChanged(); //重新绑定数据
            }
        }

        /// <summary>
        /// 改变列表数据源
        /// </summary>
        /// <param name="contentList">新的列表数据</param>
        public void ChangeData(List<IRCDBase> contentList)
        {
            // Null becomes an empty list so Count stays valid.
            ContentList = contentList ?? new List<IRCDBase>();
            NotifyDataSetChanged(); //重新绑定数据
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            // The position doubles as the ID, so IDs shift after RemoveItem.
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            RCDBaseHolder holder = null;
            if (convertView == null)
            {
                // The holder type follows the adapter's fixed contentType, so every row of one
                // adapter holds the same subtype.
                switch (contentType)
                {
                    case RCDContentType.Draft:
                        holder = new DraftHolder();
                        break;
                    case RCDContentType.Collection:
                        holder = new CollectionHolder();
                        break;
                    default:
                        break;
                }

                convertView = LayoutInflater.From(context).Inflate(Resource.Layout.rcd_mainlist_adapter, null);
                FindViews(holder, convertView);
                convertView.Tag = holder;
            }
            else
            {
                // The Tag was set to a holder of this same subtype when the view was inflated, so
                // the cast matches.
                switch (contentType)
                {
                    case RCDContentType.Draft:
                        holder = (DraftHolder)convertView.Tag;
                        break;
                    case RCDContentType.Collection:
                        holder = (CollectionHolder)convertView.Tag;
                        break;
                    default:
                        break;
                }
            }

            SetValue(holder, ContentList[position]);

            return convertView;
        }

        private void FindViews(RCDBaseHolder holder, View view)
        {
            holder.HeaderImg = view.FindViewById<ImageView>(Resource.Id.rcd_head_pic);
            holder.TitleText = view.FindViewById<TextView>(Resource.Id.rcd_title);
            holder.DateText = view.FindViewById<TextView>(Resource.Id.rcd_date);
            holder.ContentText = view.FindViewById<LinkFixedTextView>(Resource.Id.rcd_content);

            // The cast makes the compiler pick the subtype overload; without it this method would
            // call itself. Each branch returns, so only one overload runs.
            if (holder is DraftHolder)
            {
                FindViews((DraftHolder)holder, view);
                return;
            }
            if (holder is CollectionHolder)
            {
                FindViews((CollectionHolder)holder, view);
                return;
            }
        }

        private void FindViews(DraftHolder holder, View view)
        {
            holder.TagText = view.FindViewById<TextView>(Resource.Id.rcd_tag);
        }

        /// <summary>
        /// Favorite rows have no views beyond the shared ones.
        /// </summary>
        private void FindViews(CollectionHolder holder, View view)
        {
        }

        private void SetValue(RCDBaseHolder holder, IRCDBase data)
        {
            // For a DraftFace, these getters may trigger its lazy parse on first use.
            holder.TitleText.Text = data.GetTitleString();

            holder.DateText.Text = data.GetDateString();

            holder.ContentText.TextFormatted = EmojiTools.TransEmoji(holder.ContentText.Context, data.GetContentString());

            // Same dispatch as FindViews: cast to pick the overload, then return to stop.
            if (holder is DraftHolder)
            {
                SetValue((DraftHolder)holder, data);
                return;
            }
            if (holder is CollectionHolder)
            {
                SetValue((CollectionHolder)holder, data);
                return;
            }
        }

        private void SetValue(DraftHolder holder, IRCDBase data)
        {
            // Draft rows show the bracketed send state and pass the discussion drawable as the
            // default image.
            holder.TagText.Text = data.GetLabelString();
            holder.SetImageBackground(data.GetHeadPicString(), Resource.Drawable.INew_IMG_Default_Small_Discuss, AttachmentTypeEnum.Small);
        }
        private void SetValue(CollectionHolder holder, IRCDBase data)
        {
            // Favorite rows pass the company drawable as the default instead and set no tag text.
            holder.SetImageBackground(data.GetHeadPicString(), Resource.Drawable.INew_IMG_Default_Company_45,AttachmentTypeEnum.Small);
        }
    }
}
