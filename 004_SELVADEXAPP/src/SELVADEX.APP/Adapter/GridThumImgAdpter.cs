/*
 * Drives a grid of selected-image thumbnails followed by an add cell, reading the images from the
 * shared MISBL selection list and not from adapter-owned data. Only the cell count is kept here.
 * UpdateDataSource recomputes the count from the list and RefreshByAdd raises it after an item is
 * added. Both go through the overridden NotifyDataSetChanged, which tells an optional
 * GridVisibilityListener whether anything besides the add cell is shown. GetView fills positions
 * inside the list with images and any later position with the add icon.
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
using Android.Graphics;
using Android.Graphics.Drawables;

using SELVADEX.BL;

namespace SELVADEX.APP
{
    /// <summary>
    /// GridView 图片缩略图 适配器
    /// </summary>
    public class GridThumImgAdpter : BaseAdapter
    {
        public GridVisibilityListener OnVisibilityListener;
        Context _context;
        /// <summary>
        /// Upper limit of images; once the selection reaches it, the add cell is dropped.
        /// </summary>
        int _thumsMaxCount;
        /// <summary>
        /// Cell count: the selected images plus one add cell, or exactly the maximum once the
        /// selection is full; 1 means only the add cell.
        /// </summary>
        int _curCount;
        AbsListView.LayoutParams lp;
        public GridThumImgAdpter(Context context, int thumsMaxCount = 9)
        {
            _context = context;
            _thumsMaxCount = thumsMaxCount;
            _curCount = 1;
            // Square cell side: screen width minus grid padding on both sides minus nine
            // horizontal spacings, split across four columns. For 1080 px width, 20 px padding and
            // 10 px spacing this gives (1080 - 40 - 90) / 4 = 237 px.
            int width = (context.Resources.DisplayMetrics.WidthPixels - (context.Resources.GetDimensionPixelSize(Resource.Dimension.pad_grid_size_new) * 2) - (((context.Resources.GetDimensionPixelSize(Resource.Dimension.hor_space_grid_size)) * 3 * 3))) / 4;
            lp = new AbsListView.LayoutParams(width, width);
            UpdateDataSource();
        }

        public void UpdateDataSource()
        {
            // No selection leaves only the add cell.
            if (MISBL.GetInstance().SelectedListItems == null || !MISBL.GetInstance().SelectedListItems.Any())
            {
                _curCount = 1;
                NotifyDataSetChanged();
                return;
            }

            // With a maximum of 9, 5 selected images give 6 cells and 9 selected give 9 cells with
            // no add cell.
            if (MISBL.GetInstance().SelectedListItems.Count == _thumsMaxCount)
{ _curCount = _thumsMaxCount; }else{
            _curCount = MISBL.GetInstance().SelectedListItems.Count + 1;
}          

            NotifyDataSetChanged();
        }

        public void RefreshByAdd()
        {
            if (MISBL.GetInstance().SelectedListItems == null)
            {
                return;
            }
            // Expects the shared list to already hold the new item. When the list has just reached
            // the maximum, the decrement cancels the increment so the add cell becomes the last
            // image. For example, 9 cells stay 9 when the ninth image arrives, while going from 3
            // to 4 images raises 4 cells to 5.
            if (MISBL.GetInstance().SelectedListItems.Count == _thumsMaxCount)
            {
                //直接外界添加状态
                _curCount--;
            }
            _curCount++;
            NotifyDataSetChanged();
        }

        public void SetGridVisibleListener(GridVisibilityListener OnVisibilityListener)
        {
            this.OnVisibilityListener = OnVisibilityListener;
        }

        public override int Count
        {
            get { return _curCount; }
        }


        public int ImgCount()
        {
            if (MISBL.GetInstance().SelectedListItems != null)
            {
                return MISBL.GetInstance().SelectedListItems.Count;
            }
            return 0;
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public List<ImageItem> GetDataList()
        {
            return MISBL.GetInstance().SelectedListItems;
        }

        /// <summary>
        /// With a listener and only the add cell left, the listener is told to hide and the base
        /// notification is not sent. Otherwise the listener is told to show and the grid redraws.
        /// </summary>
        public override void NotifyDataSetChanged()
        {
            if (OnVisibilityListener != null)
            {
                if (_curCount == 1)
                {
                    OnVisibilityListener.OnInvisibility();
                }
                else
                {
                    OnVisibilityListener.OnVisibile();

                    base.NotifyDataSetChanged();
                }
            }
            else
            {
                base.NotifyDataSetChanged();
            }
        }


        /// <summary>
        /// Applies the same listener rule to invalidation.
        /// </summary>
        public override void NotifyDataSetInvalidated()
        {
            if (OnVisibilityListener != null)
            {
                if (_curCount == 1)
                {
                    OnVisibilityListener.OnInvisibility();
                }
                else
                {
                    OnVisibilityListener.OnVisibile();
                    base.NotifyDataSetInvalidated();
                }
            }
            else
            {
                base.NotifyDataSetInvalidated();
            }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            GridImageHolder holder = null;
            try
            {
                if (convertView == null)
                {
                    holder = new GridImageHolder();

                    ImageView imgView = new ImageView(_context);

                    imgView.LayoutParameters = lp;
                    imgView.SetScaleType(ImageView.ScaleType.CenterCrop);
                    holder.ImgView = imgView;
                    convertView = imgView;
                    convertView.Tag = holder;
                }
                else
                {
                    holder = (GridImageHolder)convertView.Tag;
                }

                // Positions past the end of the list, including the trailing add cell, get a null
                // item and show the add icon.
                if (MISBL.GetInstance().SelectedListItems != null && position < MISBL.GetInstance().SelectedListItems.Count)
                {
                    ImageItem imgItem = MISBL.GetInstance().SelectedListItems[position];
                    holder.SetValue(imgItem);
                }
                else
                {
                    holder.SetValue(null);
                }
            }
            catch (Exception e)
            {
                // A failure while binding is shown as a toast, and the view is still returned even
                // if it was not filled.
                BasedComs.Droid.ToolTips.MsgToast.Builder(_context).ShowTextToast(JG.AppCore.ExceptionUtil.GetExceptionMsg(e));
            }

            return convertView;
        }




        class GridImageHolder : Java.Lang.Object
        {
            /// <summary>
            /// Last path loaded into this cell; it is reset to empty for the add icon so that the
            /// next real image loads again.
            /// </summary>
            string curUrl;

            public ImageView ImgView
            {
                get;
                set;
            }

            public void SetValue(ImageItem imgItem)
            {
                if (imgItem == null)
                {
                    curUrl = "";
                    ImgView.SetImageResource(Resource.Drawable.add_jiahao);
                    return;
                }
                // Skips reloading when a recycled cell already shows this path.
                if (imgItem.Path.Equals(curUrl))
                {
                    return;
                }

                curUrl = imgItem.Path;
                if (imgItem.ImgType == PhotoBrowserType.LocalPath)
                {
                    BasedComs.Droid.Managers.ImageLoaderManager.Instance().LoadSmallPic(ImgView, string.Format("file://{0}", imgItem.Path));
                }
                else
                {
                    BasedComs.Droid.Managers.ImageLoaderManager.Instance().LoadSmallPic(ImgView, imgItem.Path);
                }
            }


            public string GetCurUrl()
            {
                return curUrl;
            }

            public ImageView GetImgeView()
            {
                return ImgView;
            }
        }

    }

}
