/*
 * Feeds a ViewPager with advertisement images. Each page is inflated on demand, its image is
 * loaded from the ad's thumbnail URL with caching options, and the image is tagged with the ad id.
 * The adapter is its own click listener: OnClick reads the id back from the tag, finds the
 * matching ad in the same list and hands it to AdsHeadOverlay.AdsClickHandler.
 */
using System;
using System.Collections.Generic;

using Android.Views;
using Android.Widget;
using Android.Support.V4.View;
using Android.Graphics;

using BasedComs.Droid.Managers;
using Com.Nostra13.Universalimageloader.Core;

using SELVADEX.BL;

namespace SELVADEX.APP
{
    /// <summary>
    /// 轮播图广告适配器
    /// </summary>
    public class UXCarouselAdapter : PagerAdapter, View.IOnClickListener
    {
        List<AdContent> lists;

        Android.Content.Context mContext;

        int currentPosition;
        int defaultId;
        int failId;
        public UXCarouselAdapter(Android.Content.Context ct, List<AdContent> mList, int defaultId, int failId)
        {
            this.defaultId = defaultId;
            this.failId = failId;
            // A null list becomes an empty one, so Count is 0.
            lists = (mList == null ? new List<AdContent>() : mList);
            mContext = ct;
        }

        public override int Count
        {
            get
            {
                return lists.Count;
            }
        }

        /// <summary>
        /// Each page object is the inflated view returned by InstantiateItem, so an identity
        /// comparison is enough.
        /// </summary>
        public override bool IsViewFromObject(View view, Java.Lang.Object @object)
        {
            return view == @object;
        }

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var view = LayoutInflater.From(mContext).Inflate(Resource.Layout.carousel_ad_item, null);
            ImageView adImgView = (ImageView)view.FindViewById(Resource.Id.slide_img);
            // The modulo keeps the index inside the list; because Count equals the list size, a
            // position already maps to itself, so position 2 of 3 gives 2.
            currentPosition = position % lists.Count;
            var adItem = lists[currentPosition] as AdContent;

            // An empty URL or a pending load shows defaultId, a failed load shows failId, and
            // RGB565 uses two bytes per pixel.
            var options=new DisplayImageOptions.Builder()
                    .ShowImageForEmptyUri(defaultId)
                    .ShowStubImage(defaultId)
                    .ShowImageOnFail(failId)
                    .CacheInMemory(true)
                    .CacheOnDisc(true)
                    .BitmapConfig(Bitmap.Config.Rgb565).Build();
            ImageLoaderManager.Instance().LoadImage(adImgView, adItem.ADContent.ThumbImg, options);
            // Stores the ad id as a boxed long, which OnClick unboxes to find the ad again.
            adImgView.Tag = adItem.AdContentID;

            adImgView.SetOnClickListener(this);
            container.AddView(view);
            return view;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            View vw = (View)@object;
            container.RemoveView(vw);
            vw.SetOnClickListener(null);
        }

        public override int GetItemPosition(Java.Lang.Object @object)
        {
            return base.GetItemPosition(@object);
        }


        public void OnClick(View v)
        {
            AdContent adEntity;
            try
            {
                long adId = -1;
                // A tag that is not a boxed long leaves adId at -1, and the click is ignored.
                try { adId = (long)v.Tag; }
                catch (Exception) { }

                if (adId == -1) { return; }

                // List.Find returns null when no ad has this id; any exception while handling the
                // click is shown as an error toast.
                adEntity = lists.Find(n => n.AdContentID == adId);
                AdsHeadOverlay.AdsClickHandler(v.Context, adEntity);
            }
            catch (Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(v.Context).ShowIconToast(JG.AppCore.ExceptionUtil.GetExceptionMsg(ex), BasedComs.Droid.ToolTips.MessageType.Error);
            }
        }


    }


}
