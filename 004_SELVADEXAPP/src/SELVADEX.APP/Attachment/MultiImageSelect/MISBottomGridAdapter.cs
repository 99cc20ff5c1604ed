using Android.App;
using Android.Content;
using Android.OS;
using Android.Provider;
using Android.Views;
using Android.Widget;
using BasedComs.Droid.Managers;
using System;

namespace SELVADEX.APP
{
    public class MISBottomGridAdapter : BaseAdapter
    {
        Activity _context;
        public MISBottomGridAdapter(Activity context)
        {
            _context = context;
        }

        public override int Count
        {
            get
            {
                return MISBL.GetInstance().SelectedListItems.Count;
            }
        }

        /// <summary>
        /// Returns null; callers work with the position into SelectedListItems instead.
        /// </summary>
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
            View view = convertView;
            ImageItem imageItem = MISBL.GetInstance().SelectedListItems[position];
            // Inflates a cell only when there is no recycled view to reuse; the image is reloaded
            // either way.
            if (convertView == null)
            {
                view = _context.LayoutInflater.Inflate(Resource.Layout.MISSelectGridItem, parent, false);
            }
            var ivFolderImage = view.FindViewById<ImageView>(Resource.Id.GSGridItemImg);
            if (imageItem.ImgType == PhotoBrowserType.LocalPath)
            {
                ImageLoaderManager.Instance().LoadSmallPic(ivFolderImage, string.Format("file://{0}", imageItem.Path));
            }
            else
            {
                ImageLoaderManager.Instance().LoadSmallPic(ivFolderImage, imageItem.Path);
            }
            return view;
        }
    }
}
