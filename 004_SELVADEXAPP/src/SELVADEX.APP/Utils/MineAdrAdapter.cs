/*
 * Adapter that shows a list of UserAddress entries, with each row giving the consignee name and
 * the address. RefreshData swaps in a new list, using an empty one for null, and invalidates the
 * view. Callers fetch items through GetRoleByPosition, because GetItem always returns null.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Widget;
using Android.Views;
using Android.Util;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    public class MineAdrAdapter : BaseAdapter
    {
        private Context context;
        private List<UserAddress> datalist;

        public MineAdrAdapter(Context conext, List<UserAddress> datalist)
        {
            this.context = conext;
            this.datalist = datalist;
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="datalist"></param>
        public void RefreshData(List<UserAddress> datalist)
        {
            // Replacing null with an empty list keeps Count and GetView from dereferencing null
            // after a refresh.
            this.datalist = datalist ?? new List<UserAddress>();
            NotifyDataSetInvalidated();
        }

        /// <summary>
        /// 获取数据(异常返回null)
        /// </summary>
        public UserAddress GetRoleByPosition(int position)
        {
            // Returns null only for positions past the last item. A position inside the list
            // returns that entry.
            if (position > datalist.Count - 1)
            {
                return null;
            }
            return datalist[position];
        }

        public override int Count
        {
            get
            {
                return datalist.Count;
            }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            // The row position doubles as the item id.
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A new row is inflated on every call, and the passed convertView is not reused.
            convertView = LayoutInflater.From(context).Inflate(Resource.Layout.mine_address_list_item, null);
            var tv_name = convertView.FindViewById<TextView>(Resource.Id.tv_name);
            var tv_address = convertView.FindViewById<TextView>(Resource.Id.tv_address);
            tv_address.Text = datalist[position].ConsigneeAddress;
            tv_name.Text = datalist[position].ConsigneeName;
            return convertView;
        }
    }

}
