/*
 * Shows a list of image paths in a full-screen popup with a swipeable pager, starting at a given
 * position. InitSearchPop inflates the view, finds the pager and indicator, and builds a
 * PhotoBrowserAdapter from a ScanEntity made of the constructor arguments. The PopupWindow is
 * created only on the first call; later calls reuse it and show it again. The context must be an
 * Activity, because InitValue casts it. The class is its own page-change listener and keeps the
 * "n/total" indicator current when there is more than one image.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Support.V4.View;

namespace SELVADEX.APP
{
    public class PhotoScanPopUtil:Java.Lang.Object, ViewPager.IOnPageChangeListener
    {
        private Context context;

        private int curPosition;

        private PhotoBrowserType scanType;

        private List<string> dataList;//图片路径

        private PopupWindow scanPop;

        private PhotoBrowserViewPager photoPager;

        private PhotoBrowserAdapter adapter;

        private TextView indicatorText;

        private Button indicatorBtn;

       public PhotoScanPopUtil(Context context,int curPosition, PhotoBrowserType scanType,List<string> dataList)
        {
            this.context = context;
            this.curPosition = curPosition;
            this.scanType = scanType;
            this.dataList = dataList;
        }

        public void InitSearchPop(View ackor)
        {

            if (scanPop == null)
            {
                var view = LayoutInflater.From(context).Inflate(SELVADEX.APP.Resource.Layout.view_image_scan, null);

                InitViews(view);

                InitValue();

                 // -1 is MATCH_PARENT for both width and height, so the popup covers the window.
                 scanPop = new PopupWindow(view, -1, -1);
                // Focusable lets the popup take focus and receive touch and key input.
                scanPop.Focusable = true;

                // A transparent background drawable is set on the popup window itself.
                scanPop.SetBackgroundDrawable(context.Resources.GetDrawable(global::Android.Resource.Color.Transparent));
            }

            // Update applies any changed window settings before the popup is shown centered over
            // the anchor's window.
            scanPop.Update();
            scanPop.ShowAtLocation(ackor, GravityFlags.Center,0,0);
        }

        /// <summary>
        /// 查找所有的View
        /// </summary>
        /// <param name="view"></param>
        private void InitViews(View view)
        {

            photoPager = view.FindViewById<PhotoBrowserViewPager>(SELVADEX.APP.Resource.Id.pager);
            indicatorText = view.FindViewById<TextView>(SELVADEX.APP.Resource.Id.indicator);
            indicatorBtn = view.FindViewById<Button>(SELVADEX.APP.Resource.Id.indicator_Btn);
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void InitValue()
        {
            // The cast throws when the context is not an Activity, which makes InitSearchPop fail
            // on its first call.
            adapter = new PhotoBrowserAdapter((Android.App.Activity)context, new ScanEntity(dataList, curPosition, scanType));
            photoPager.Adapter = adapter;
            photoPager.SetCurrentItem(curPosition, false);

            if (adapter.Count > 1)
            {
                //此处防止数据为空时调用
                InitIndicatorText(curPosition);
                photoPager.SetOnPageChangeListener(this);
            }
          
        }

        private void InitIndicatorText(int p)
        {
            // One-based label, e.g. position 2 of 5 shows "3/5".
            indicatorText.Text = string.Format("{0}/{1}", p + 1, adapter.Count);
        }

        /// <summary>
        /// 图片滑动切换当前的状态
        /// </summary>
        /// <param name="state"></param>
        public void OnPageScrollStateChanged(int state)
        {
        }

        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
           
        }

        public void OnPageSelected(int position)
        {
            InitIndicatorText(position);
        }
    }
}
