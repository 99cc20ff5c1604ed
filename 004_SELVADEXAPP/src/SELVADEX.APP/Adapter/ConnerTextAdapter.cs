/*
 * Binds a list of strings to rows that form one rounded group. GetView inflates a text row per
 * item and picks its background from the item's place in the list, so a lone row, the first row,
 * the last row and middle rows each get their own drawable. The List and array constructors both
 * go through InitValue. UpdateData swaps the list and asks the attached view to redraw.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace SELVADEX.APP
{
    public class ConnerTextAdapter : BaseAdapter<string>
    {
        Context _context;
        LayoutInflater inflater;

        public List<string> DataList
        {
            get;
            set;
        }

        public ConnerTextAdapter(Context context)
        {

        }

        public ConnerTextAdapter(Context context, List<string> datas)
        {
            // A null list is replaced by a one-slot array, so the adapter then holds a single null
            // entry and Count is 1.
            InitValue(context, datas == null ? new string[1] : datas.ToArray());
        }

        public ConnerTextAdapter(Context context, string[] datas)
        {
            InitValue(context, datas);
        }

        private void InitValue(Context context, string[] datas)
        {
            _context = context;
            DataList = new List<string>(datas);
            inflater = LayoutInflater.From(context);
        }

        public void UpdateData(List<string> datas)
        {
            // A null argument becomes an empty list so Count and the indexer keep working;
            // otherwise the caller's list itself is held, so later edits to it show up on the next
            // redraw.
            DataList = datas == null ? new List<string>() : datas;
            this.NotifyDataSetChanged();
        }

        public override string this[int position]
        {
            get { return DataList[position]; }
        }

        public override int Count
        {
            get { return DataList.Count; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }


        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            ConnerTextHolder holder;
            if (convertView == null)
            {
                holder = new ConnerTextHolder();
                convertView = inflater.Inflate(Resource.Layout.conner_text_item, null);
                holder.SingleTextView = convertView.FindViewById<TextView>(Resource.Id.tv_conner_item);
                convertView.Tag = holder;
            }
            else
            {
                // Recycled rows carry their holder in Tag, so the text view is found once per
                // inflated row and not on every bind.
                holder = convertView.Tag as ConnerTextHolder;
            }
            // The background is chosen on every bind because a recycled row may have been at
            // another place before. With 3 items, position 0 gets the first drawable, 1 the middle
            // one and 2 the last, while a single item uses the all-round drawable.
            if (Count == 1)
                holder.SingleTextView.SetBackgroundResource(Resource.Drawable.m_all_item_list_bg);
            else if (position == 0)
                holder.SingleTextView.SetBackgroundResource(Resource.Drawable.m_item_frist_bg);
            else if (position == Count - 1)
                holder.SingleTextView.SetBackgroundResource(Resource.Drawable.m_item_last_bg);
            else
                holder.SingleTextView.SetBackgroundResource(Resource.Drawable.m_item_middle_bg);
            holder.SingleTextView.Text = DataList[position];
            return convertView;
        }

        class ConnerTextHolder : Java.Lang.Object
        {
            public TextView SingleTextView
            {
                get;
                set;
            }
        }
    }
}
