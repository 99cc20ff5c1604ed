/*
 * Shows a list of image URLs as square, centre-cropped thumbnails and loads each one through
 * ImageLoaderManager on every bind. ChangeDatas swaps the list, and IsDataSame lets a caller skip
 * that swap when nothing has changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Util;

using BasedComs.Droid.Commons;
using BasedComs.Droid.Managers;

namespace SELVADEX.APP
{
    /// <summary>
    /// GridView 图片缩略图 适配器
    /// </summary>
    public class GridViewImageAdapter : BaseAdapter
    {
        List<string> _thumsurlList;

        Context _context;

        LayoutInflater inflater;
        AbsListView.LayoutParams lp;

        public GridViewImageAdapter(Context context, List<string> thumsurlList, int widthDip = 70)
        {
            _context = context;
            _thumsurlList = thumsurlList;
            inflater = LayoutInflater.From(context);
            // The cell side is converted from dip to pixels, 70 dip by default, so cells keep
            // their physical size across screen densities.
            int width = (int)Utils.GetDimension(_context, ComplexUnitType.Dip, widthDip);
            lp = new AbsListView.LayoutParams(width, width);
        }

        public bool IsDataSame(List<string> dataList)
        {
            // A null or empty list never counts as the same, even when the adapter holds no URLs,
            // so such lists are always reported as changed.
            if (dataList == null || !dataList.Any())
            {
                return false;
            }

            if (dataList.Count != _thumsurlList.Count)
            {
                return false;
            }
            // URLs are compared in order using string value equality, so the same URLs in another
            // order count as different.
            for (int i = 0; i < dataList.Count; i++)
            {
                if (_thumsurlList[i] != dataList[i])
                {
                    return false;
                }
            }

            return true;
        }

        public void ChangeDatas(List<string> _thumsurlList)
        {
            // A null list becomes an empty one so Count stays valid.
            this._thumsurlList = (_thumsurlList == null ? new List<string>() : _thumsurlList);
            NotifyDataSetInvalidated();
        }
        public override int Count
        {
            get { return _thumsurlList.Count; }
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

            if (convertView == null)
            {
                convertView = new ImageView(_context);
                convertView.LayoutParameters = lp;
                (convertView as ImageView).SetScaleType(ImageView.ScaleType.CenterCrop);
            }

            {
                // The load runs on every bind, recycled views included, so each cell is pointed at
                // the URL for its current position; the drawable resource is passed along with
                // that URL.
                ImageLoaderManager.Instance().LoadImage(
                                    (ImageView)convertView,
                                    _thumsurlList[position], Resource.Drawable.icon_tisiji
                                    );
            }

            return convertView;
        }

    
    }
}
