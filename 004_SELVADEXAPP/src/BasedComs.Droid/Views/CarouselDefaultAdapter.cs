/*
 * Supplies ViewPager pages that each show one ICarousel item's image, loaded through Universal
 * Image Loader with the given placeholder and failure images. Each page is a freshly inflated view
 * that serves as its own key, added in InstantiateItem and removed in DestroyItem.
 */
using System;
using Android.Content;
using System.Collections.Generic;
using Android.Support.V4.View;
using Android.Views;
using Java.Lang;
using Android.Widget;
using Com.Nostra13.Universalimageloader.Core;
using Android.Graphics;

namespace BasedComs.Droid.Views
{
    public class CarouselDefaultAdapter : PagerAdapter
    {
        List<ICarousel> lists;
        Context mContext;

        int currentPosition;
        int defaultId;
        int failId;

        public CarouselDefaultAdapter(Context ct, List<ICarousel> mList, int defaultId, int failId)
        {
            this.defaultId = defaultId;
            this.failId = failId;
            // A null list becomes an empty one, so Count is 0 and no page is ever instantiated.
            lists = mList == null ? new List<ICarousel>() : mList;
            mContext = ct;
        }

        public override int Count
        {
            get { return lists.Count; }
        }

        public override bool IsViewFromObject(View view, Java.Lang.Object @object)
        {
            // InstantiateItem returns the page view itself as the key, so identity comparison is
            // enough.
            return view == @object;
        }
        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            View v = LayoutInflater.From(mContext).Inflate(Resource.Layout.Car_Float_Img, null);
            ImageView img = (ImageView)v.FindViewById(Resource.Id.img) as ImageView;

            // With Count equal to the list size, position is always below Count, so the modulo
            // leaves it unchanged. For example, with 5 items position 3 maps to item 3.
            currentPosition = position % (lists.Count);

            ICarousel item = lists[currentPosition];
            string url = item.GetImgUrl();

            DisplayImageOptions options = new DisplayImageOptions.Builder()
                  .ShowImageForEmptyUri(defaultId)
                  .ShowStubImage(defaultId)
                  .ShowImageOnFail(failId)
                  .CacheInMemory(true)
                  .CacheOnDisc(true)
                  .BitmapConfig(Bitmap.Config.Rgb565)
                  .Build();

            // The image loads asynchronously into the page's ImageView. The default image covers
            // empty URLs and loading, and failId covers failures.
            ImageLoader.Instance.DisplayImage(url, img, options);
            container.AddView(v);
            return v;
        }


        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            container.RemoveView((View)@object);
            @object = null;
        }

        /// <summary>
        /// Defers to the base, which reports pages as unchanged, so NotifyDataSetChanged does not
        /// rebuild pages that already exist.
        /// </summary>
        public override int GetItemPosition(Java.Lang.Object @object)
        {
            return base.GetItemPosition(@object);
        }
    }
}
