/*
 * Holds a list of menu items for an Android list or grid and shows each item's MenuName in a
 * TextView inflated from PM_MPGridItem. A null list, passed to the constructor or to
 * ChangeSourceData, becomes an empty list, so Count is 0 rather than failing. ChangeSourceData
 * swaps the list and tells the attached view to redraw.
 */
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SELVADEX.BL;
using Java.Lang;
namespace SELVADEX.APP
{
    public class PM_MPAdapter : BaseAdapter<MPApiMenu>
    {
        Context _context;
        List<MPApiMenu> menuLst;
        public int CurrentPosition { get; set; }
        public PM_MPAdapter(Context context,List<MPApiMenu> menuLst)
        {
            _context = context;
            this.menuLst = menuLst ??new List<MPApiMenu>();            
        }

        public void ChangeSourceData(List<MPApiMenu> menuLst)
        {
            this.menuLst = menuLst ?? new List<MPApiMenu>(); 
            this.NotifyDataSetChanged();
        }

        public override MPApiMenu this[int position]
        {
            get { return menuLst[position]; }
        }

        public override int Count
        {
            get { return menuLst.Count; }
        }

        /// <summary>
        /// The item id is simply the position, so ids change whenever the list is replaced.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            if (convertView == null)
            {
                convertView = LayoutInflater.From(_context).Inflate(Resource.Layout.PM_MPGridItem, null);
            }
            // The cast needs the root of PM_MPGridItem to be a TextView, and recycled views are
            // reused without inflating them again.
            TextView text = (TextView)convertView;
            text.Text = menuLst[position].MenuName;
            
            return convertView;
        }
    }
}
