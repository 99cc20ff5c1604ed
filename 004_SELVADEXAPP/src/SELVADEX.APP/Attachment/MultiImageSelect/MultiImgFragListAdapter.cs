/*
 * Lists the image groups held in MISBL.GetInstance().imageSelectItems and opens a group when it is
 * tapped. MISListFragment inflates its layout, binds a MultiImgFragListAdapter to the list view
 * and routes ItemClick to OnListItemClick. OnListItemClick asks the hosting MISActivity to show
 * the detail fragment for that position. The adapter reads the singleton list on every Count and
 * GetView call, so each row reflects the list's current contents: the group name, its count in
 * parentheses and its first image as the cover.
 */
using System;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using BasedComs.Droid.Managers;
using Android.Content;

namespace SELVADEX.APP
{
    public class MISListFragment : Android.Support.V4.App.ListFragment
    {
        MultiImgFragListAdapter adapter;
        ListView MultiImgSelectList;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.MISListFragmentLayout, container, false);
            MultiImgSelectList = view.FindViewById<ListView>(Resource.Id.MultiImgSelectList);
            adapter = new MultiImgFragListAdapter(Activity);
            MultiImgSelectList.Adapter = adapter;
            // The list view found in the layout gets its own click handler, which forwards to the
            // fragment's OnListItemClick with the clicked view, position and id.
            MultiImgSelectList.ItemClick += (sender, e) => OnListItemClick(MultiImgSelectList, e.View, e.Position, e.Id);
            return view;
        }

        public override void OnListItemClick(ListView l, View v, int position, long id)
        {
            try
            {
                // The cast requires the fragment to be hosted by MISActivity; any exception here,
                // including a failed cast, is shown to the user as an info toast instead of being
                // thrown.
                base.OnListItemClick(l, v, position, id);
                ((MISActivity)Activity).ShowImageDetailFragment(position);
            }
            catch (Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(Activity).ShowIconToast(JG.AppCore.ExceptionUtil.GetExceptionMsg(ex), BasedComs.Droid.ToolTips.MessageType.Info);
            }
        }
    }

    public class MultiImgFragListAdapter : BaseAdapter
    {
        private readonly Context context;
        private LayoutInflater inflater;

        public MultiImgFragListAdapter(Context context)
        {
            this.context = context;
            inflater = LayoutInflater.From(context);
        }

        public override int Count
        {
            get { return MISBL.GetInstance().imageSelectItems.Count; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            try
            {
                MultiImgListItemViewHolder holder;
                // Rows use the same holder pattern as the grid: views are found once on inflation
                // and kept in the row's Tag.
                MISItem item = MISBL.GetInstance().imageSelectItems[position];
                if (convertView == null)
                {
                    holder = new MultiImgListItemViewHolder();
                    convertView = inflater.Inflate(Resource.Layout.mis_list_item, null);
                    holder.MultiListTitleText = (TextView)convertView.FindViewById(Resource.Id.MultiListTitleText);
                    holder.MultiListCount = (TextView)convertView.FindViewById(Resource.Id.MultiListCount);
                    holder.MultiListImageView = (ImageView)convertView.FindViewById(Resource.Id.MultiListImageView);
                    convertView.Tag = holder;
                }
                else
                {
                    holder = (MultiImgListItemViewHolder)convertView.Tag;
                }
                holder.MultiListTitleText.Text = item.ShowName;
                holder.MultiListCount.Text = FormatCountStr(item.ImgCount);
                // The group's first image serves as the cover; if ImgPathList is empty the indexer
                // throws, the catch below absorbs it, and the row keeps the title and count
                // already set.
                ImageLoaderManager.Instance().LoadSmallPic(holder.MultiListImageView, string.Format("file://{0}", item.ImgPathList[0].Path));
            }
            catch (Exception ex)
            {
            }
            return convertView;
        }
        /// <summary>
        /// For example, 12 gives "(12)", while zero or a negative count gives an empty string, so
        /// no count is shown.
        /// </summary>
        private string FormatCountStr(int count)
        {
            if (count > 0)
            {
                return string.Format("({0})", count);
            }
            return string.Empty;
        }
    }
}
