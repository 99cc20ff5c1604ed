/*
 * Lists strings in single text rows, with an optional custom row layout and text view id, and can
 * mark one row as current. The list is held by reference. RemoveItem and both AddData overloads
 * edit it in place and then send a change notification, while ChangeSourceData swaps the whole
 * list and invalidates. When state highlighting is on, GetView gives the row at CurrentPosition
 * one background and every other row another.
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
    public class SingleTextAdapter : BaseAdapter<string>
    {
        Context _context;
        int layoutId;
        int viewId;
        LayoutInflater inflater;
        /// <summary>
        /// Turns on highlighting of CurrentPosition; when it is false, GetView sets no background
        /// at all.
        /// </summary>
        bool isHolderState;
        public List<string> Datas
        {
            get;
            set;
        }

        public int CurrentPosition
        {
            get;
            set;
        }

        public SingleTextAdapter(Context context, List<string> datas, bool isHoldState = false)
        {
            InitValue(context, datas, isHoldState);
        }

        public SingleTextAdapter(Context context, List<string> datas, int layoutId, int viewId, bool isHoldState = false)
        {
            InitValue(context, datas, isHoldState, layoutId, viewId);
        }

        public void RemoveItem(int position)
        {
            // Out-of-range positions, negative ones included, are ignored with no notification.
            if (position >= 0 && position < Datas.Count)
            {
                Datas.RemoveAt(position);
                this.NotifyDataSetChanged();
            }
        }

        public void ChangeSourceData(List<string> datas)
        {
            Datas = datas == null ? new List<string>() : datas;
            this.NotifyDataSetInvalidated();
        }

        public void AddData(string data)
        {
            Datas.Add(data);
            this.NotifyDataSetChanged();
        }

        public void AddData(string data, int position)
        {
            // A position past the end appends, and a position equal to Count inserts at the end; a
            // negative position makes List.Insert throw ArgumentOutOfRangeException. With 3 items,
            // position 7 appends and position 3 inserts at the same spot.
            if (position > Datas.Count)
            {
                Datas.Add(data);
                this.NotifyDataSetChanged();
                return;
            }
            Datas.Insert(position, data);
            this.NotifyDataSetChanged();
        }

        private void InitValue(Context context, List<string> datas, bool isHolderState, int layoutId = 0, int viewId = 0)
        {
            _context = context;
            Datas = datas;
            this.isHolderState = isHolderState;

            // Zero ids select the default row layout and text view, so GetView's fallback branch
            // is reached only with a negative id.
            this.layoutId = layoutId == 0 ? Resource.Layout.single_textview_item : layoutId;
            this.viewId = viewId == 0 ? Resource.Id.tv_list_item : viewId;
            inflater = LayoutInflater.From(context);
        }

        public override string this[int position]
        {
            get { return Datas[position]; }
        }

        public override int Count
        {
            get { return Datas.Count; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        class SingleTextHolder : Java.Lang.Object
        {
            public TextView SingleTextView
            {
                get;
                set;
            }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            SingleTextHolder holder;
            if (convertView == null)
            {
                holder = new SingleTextHolder();
                if (layoutId > 0 && viewId > 0)
                {
                    convertView = inflater.Inflate(layoutId, null);
                    holder.SingleTextView = convertView.FindViewById<TextView>(viewId);
                }
                else
                {
                    convertView = inflater.Inflate(Resource.Layout.single_textview_item, null);
                    holder.SingleTextView = convertView.FindViewById<TextView>(Resource.Id.tv_list_item);

                }
                convertView.Tag = holder;
            }
            else
            {
                holder = convertView.Tag as SingleTextHolder;
            }
            holder.SingleTextView.Text = Datas[position];
            // Backgrounds are set on every bind because a recycled row may have been the current
            // one before. With CurrentPosition 2, row 2 gets the selected drawable and the others
            // the normal one. Changing CurrentPosition does not redraw rows by itself; a data-set
            // notification is needed.
            if (isHolderState)
	        {
                if (CurrentPosition==position)
                {
                    holder.SingleTextView.SetBackgroundResource(Resource.Drawable.image_list_items2);
                }
                else
                {
                    holder.SingleTextView.SetBackgroundResource(Resource.Drawable.image_list_items1);
                }
	        }

            return convertView;
        }

    }

}
