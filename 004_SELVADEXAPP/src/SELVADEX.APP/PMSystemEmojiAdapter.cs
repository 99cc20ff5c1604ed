/*
 * Supplies square ImageView cells for an emoji grid from a list of Emoji, reusing convertView when
 * given. Cell size and padding come from the width passed in. Images resolve through EmojiTools
 * for every item except the last.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    public class PMSystemEmojiAdapter : BaseAdapter
    {
        List<Emoji> emojis;
        Context context;
        int padding;
        LayoutInflater inflater;

        private int width;
        public PMSystemEmojiAdapter(Context context, List<Emoji> list,int width)
        {
            this.context = context;
            this.emojis = list;
            this.width = width;
            // Padding is a third of the cell width on each side; width 90 gives padding 30,
            // leaving a 30 px image area.
            padding = this.width / 3;
            inflater = LayoutInflater.From(context);
        }


        public override int Count
        {
            get { return emojis.Count; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }


        /// <summary>
        /// Typed access to an item, since GetItem returns null; an out-of-range position throws.
        /// </summary>
        public Emoji GetEmojiItem(int position)
        {
            return emojis[position];
        }

        public override long GetItemId(int position)
        {
            return position;
        }


        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            
            ImageView view = null;
            if (convertView == null)
            {
                view = new ImageView(context);

                AbsListView.LayoutParams param = new AbsListView.LayoutParams(width, width);
                view.LayoutParameters = param;
                view.SetPadding(padding, padding, padding, padding);
                view.SetScaleType(ImageView.ScaleType.CenterCrop);
            }
            else
            {
                view = (ImageView)convertView;
            }

            // The last item's value is parsed directly as a resource id; int.Parse throws if the
            // value is not numeric.
            if (position == emojis.Count - 1)
            {
                view.SetImageResource(int.Parse(emojis[position].value));
            }
            else
            {
                // Other items look up their value in EmojiTools' dictionary; an empty value leaves
                // the view's current image as it is.
                if (!string.IsNullOrEmpty(emojis[position].value))
                {
                    int imgResId = EmojiTools.GetDicEmojis(context)[emojis[position].value];
                    view.SetImageResource(imgResId);
                }
            }
            return view;
        }

    }
}
