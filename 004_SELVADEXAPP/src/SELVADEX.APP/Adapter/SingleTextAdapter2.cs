/*
 * Shows the same kind of single text list as SingleTextAdapter, but backed by a string array and
 * with a choice between a bottom divider and none on every row. Every constructor goes through
 * InitValue. List arguments are copied with ToArray, so later edits to the caller's list are not
 * seen until ChangeSourceData is called again. GetView sets the divider background when a row is
 * inflated and, if highlighting is on, replaces it on every bind with the selected or normal
 * dropdown background.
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
    public class SingleTextAdapter2 : BaseAdapter<string>
    {
        Context _context;
        int layoutId;
        int viewId;
        LayoutInflater inflater;
        bool isHolderState;
        /// <summary>
        /// Selects the divider background at inflation time; it only stays visible when
        /// isHolderState is false, because highlighting overwrites it.
        /// </summary>
        bool isBottomBorder;
        public string[] Datas
        {
            get;
            set;
        }

        public int CurrentPosition
        {
            get;
            set;
        }

        public SingleTextAdapter2(Context context, List<string> datas, bool isHoldState = false, bool isBottomBorder = false)
        {
            // A null list makes ToArray throw ArgumentNullException.
            InitValue(context, datas.ToArray(), isHoldState, isBottomBorder);
        }

        public SingleTextAdapter2(Context context, string[] datas, bool isHoldState = false, bool isBottomBorder = false)
        {
            InitValue(context, datas, isHoldState, isBottomBorder);
        }

        public SingleTextAdapter2(Context context, List<string> datas, int layoutId, int viewId, bool isHoldState = false, bool isBottomBorder = false)
        {
            InitValue(context, datas.ToArray(), isHoldState, isBottomBorder, layoutId, viewId);
        }

        public SingleTextAdapter2(Context context, string[] datas, int layoutId, int viewId, bool isHoldState = false, bool isBottomBorder = false)
        {
            InitValue(context, datas, isHoldState, isBottomBorder, layoutId, viewId);
        }

        public void ChangeSourceData(string[] datas)
        {
            Datas = datas;
            // The array is held by reference; replacing it and invalidating makes the view rebuild
            // all of its rows.
            this.NotifyDataSetInvalidated();
        }

        public void ChangeSourceData(List<string> datas)
        {
            ChangeSourceData(datas.ToArray());
        }

        private void InitValue(Context context, string[] datas, bool isHolderState, bool isBottomBorder, int layoutId = 0, int viewId = 0)
        {
            _context = context;
            Datas = datas;
            this.isHolderState = isHolderState;
            this.isBottomBorder = isBottomBorder;

            // Zero ids select the default layout and view, so the single_textview_item2 fallback
            // in GetView is used only with a negative id.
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
            get { return Datas.Length; }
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
                    convertView = inflater.Inflate(Resource.Layout.single_textview_item2, null);
                    holder.SingleTextView = convertView.FindViewById<TextView>(Resource.Id.tv_list_item);

                }
                // Applied only at inflation, so all rows share this setting and a recycled row
                // keeps it unless the highlighting below replaces it.
                if (isBottomBorder)
                {
                    holder.SingleTextView.SetBackgroundResource(Resource.Drawable.bottom_divider_normal);
                }
                else
                {
                    holder.SingleTextView.SetBackgroundResource(Resource.Drawable.bottom_divider_no);
                }
                convertView.Tag = holder;
            }
            else
            {
                holder = convertView.Tag as SingleTextHolder;
            }
            holder.SingleTextView.Text = Datas[position];
            // With CurrentPosition 0 and highlighting on, row 0 gets image_list_items2 and the
            // other rows get dropdown_menu_item_normal, in both cases replacing the divider
            // background.
            if (isHolderState)
            {
                if (CurrentPosition == position)
                {
                    holder.SingleTextView.SetBackgroundResource(Resource.Drawable.image_list_items2);
                }
                else
                {
                    holder.SingleTextView.SetBackgroundResource(Resource.Drawable.dropdown_menu_item_normal);
                }
            }

            return convertView;
        }

    }

}
