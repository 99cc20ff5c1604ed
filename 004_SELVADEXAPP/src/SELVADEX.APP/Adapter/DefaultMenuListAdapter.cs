/*
 * Feeds a grid of menu entries, each an icon above a title taken from IDefaultMenuItem. The
 * constructors resolve the margins once. GetView applies those margins and the cell background
 * when a cell is first inflated, then on every bind sets the icon and its visibility, the title
 * and an optional text colour. RefreshData replaces the item list and triggers a redraw, and
 * GetMenuItems and GetItemString read from that same list.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;

namespace SELVADEX.APP
{
    public class DefaultMenuListAdapter : BaseAdapter
    {
        Context context;
        List<IDefaultMenuItem> menuItems;
        LayoutInflater inflater;
        LinearLayout LL_DMA;
        /// <summary>
        /// Icon margins and spacing in pixels; each zero argument is replaced by the padding
        /// dimension, so an explicit zero margin cannot be requested.
        /// </summary>
        int marginLeft, marginTop, marginRight, marginBottom, spacing;

        /// <summary>
        /// Cell background resource and text colour string; the first constructor leaves them at 0
        /// and null.
        /// </summary>
        int _BackgroundResid;
        string _TextColor = null;

        public DefaultMenuListAdapter(Context context, List<IDefaultMenuItem> menuItems, int marginLeft = 0, int marginTop = 0, int marginRight = 0, int marginBottom = 0, int spacing = 0)
        {
            this.context = context;
            this.menuItems = menuItems;
            // For example, if the padding dimension resolves to 16 px and marginLeft is 8,
            // marginLeft stays 8 while the other three margins and spacing become 16.
            var defMargin = context.Resources.GetDimensionPixelSize(Resource.Dimension.padding);
            this.marginLeft = marginLeft == 0 ? defMargin : marginLeft;
            this.marginTop = marginTop == 0 ? defMargin : marginTop;
            this.marginRight = marginRight == 0 ? defMargin : marginRight;
            this.marginBottom = marginBottom == 0 ? defMargin : marginBottom;
            this.spacing = spacing == 0 ? defMargin : spacing;
        }

        public DefaultMenuListAdapter(Context context, List<IDefaultMenuItem> menuItems, int BackgroundResid, string TextColor, int marginLeft = 0, int marginTop = 0, int marginRight = 0, int marginBottom = 0, int spacing = 0)
        {
            this.context = context;
            this.menuItems = menuItems;
            var defMargin = context.Resources.GetDimensionPixelSize(Resource.Dimension.padding);
            this.marginLeft = marginLeft == 0 ? defMargin : marginLeft;
            this.marginTop = marginTop == 0 ? defMargin : marginTop;
            this.marginRight = marginRight == 0 ? defMargin : marginRight;
            this.marginBottom = marginBottom == 0 ? defMargin : marginBottom;
            this.spacing = spacing == 0 ? defMargin : spacing;
            _BackgroundResid = BackgroundResid;
            _TextColor = TextColor;
        }

        public string GetItemString(int position)
        {
            return menuItems[position].GetTitle();
        }

        public void RefreshData(List<IDefaultMenuItem> menuItems)
        {
            // A null list becomes an empty one so Count and GetView stay valid.
            this.menuItems = menuItems == null ? new List<IDefaultMenuItem>() : menuItems;
            NotifyDataSetChanged();
        }

        public List<IDefaultMenuItem> GetMenuItems()
        {
            return menuItems;
        }

        public override int Count
        {
            get { return menuItems.Count; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return menuItems[position].GetTitle();
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            MenuViewHolder holder;
            if (convertView == null)
            {
                holder = new MenuViewHolder();
                convertView = LayoutInflater.From(context).Inflate(Resource.Layout.gridview_iterm, null);
                holder.menuImg = convertView.FindViewById<ImageView>(Resource.Id.item_img);

                LL_DMA = convertView.FindViewById<LinearLayout>(Resource.Id.DMA);
                LinearLayout.LayoutParams iconParam = (LinearLayout.LayoutParams)holder.menuImg.LayoutParameters;

                // Margins and background are set only when a cell is inflated; recycled cells keep
                // them, which is consistent because these fields are only assigned in the
                // constructors.
                iconParam.SetMargins(marginLeft, marginTop, marginRight, marginBottom);
                LL_DMA.SetBackgroundResource(_BackgroundResid);

                holder.menuName = convertView.FindViewById<TextView>(Resource.Id.txt);
                convertView.Tag = holder;
            }
            else
                holder = (MenuViewHolder)convertView.Tag;
            // A zero icon id hides the image with Gone, which also frees its space, so title-only
            // items collapse; a non-zero id sets it visible again, which a recycled cell that was
            // hidden needs.
            if (menuItems[position].GetIconResId() != 0)
            {
                holder.menuImg.Visibility = ViewStates.Visible;
                holder.menuImg.SetBackgroundResource(menuItems[position].GetIconResId());
            }
            else
                holder.menuImg.Visibility = ViewStates.Gone;
            holder.menuName.Text = menuItems[position].GetTitle();
            // Color.ParseColor throws on a string it cannot parse; a null or empty colour leaves
            // the layout's own text colour.
            if (!string.IsNullOrEmpty(_TextColor))
            {
                holder.menuName.SetTextColor(Color.ParseColor(_TextColor));
            }
            return convertView;
        }


        class MenuViewHolder : Java.Lang.Object
        {
            public ImageView menuImg
            {
                get;
                set;
            }
            public TextView menuName
            {
                get;
                set;
            }
        }
    }
}
