/*
 * Handles gestures on a single enlarged photo: a long press opens a popup list of actions read
 * from the PhoteScanActionMore string array, and a tap closes the activity. The popup and its
 * adapter are created on the first long press and reused afterwards. Choosing an entry dispatches
 * on the entry's text, so only labels that match the literals in the switch do anything.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using BasedComs.Droid.ToolTips;
using JG.AppCore;
using System;
using System.Collections.Generic;
using SELVADEX.BL;
using UK.CO.Senab.Photoview;

namespace SELVADEX.APP
{
    /// <summary>
    /// 描述：查阅大图的照片点击事件
    /// </summary>
    public class PhotoBrowserItemEvent : Java.Lang.Object,View.IOnLongClickListener, PhotoViewAttacher.IOnPhotoTapListener
    {
        ScanItem scanItem;
        Activity activity;
        PhotoView imgView;
        PopWindowUtil popUtil;
        List<string> moreItems = new List<string>(5);
        public PhotoBrowserItemEvent(ScanItem item,Activity activity, PhotoView imgView)
        {
            scanItem = item;
            this.activity = activity;
            this.imgView = imgView;
            // This replaces the empty list from the field initializer; the popup adapter and the
            // switch both index this same list.
            moreItems = new List<string>(activity.Resources.GetStringArray(Resource.Array.PhoteScanActionMore));
        }
        public bool OnLongClick(View v)
        {
            try
            {
                ShowPopupWindow(imgView);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(activity).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
            // The long press is always reported as handled, even when the popup fails to open.
            return true;
        }

        private void ShowPopupWindow(View parent)
        {
            if (popUtil == null)
            {
                popUtil = new PopWindowUtil(activity);
                // The popup is two thirds of the screen width in integer math, e.g. 1080 / 3 * 2 =
                // 720 pixels.
                popUtil.InitHalfPop(activity.Resources.DisplayMetrics.WidthPixels / 3 * 2, -1, -1, -2);
                SingleTextAdapter adapter = new SingleTextAdapter(activity, moreItems);
                popUtil.halfList.Adapter = adapter;
                // The handler is subscribed only when the popup is first built, so it is attached
                // once.
                popUtil.halfList.ItemClick += halfList_ItemClick;
            }
            popUtil.ShowHalfPopAtLocation(imgView, GravityFlags.Center);
        }

        void halfList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // e.Position indexes moreItems, the same list given to the adapter, so the row and
                // its label match.
                switch (moreItems[e.Position])
                {
                    case "转发":
                        // The first two actions only show a toast with their own label.
                        MsgToast.Builder(activity).ShowIconToast("转发", MessageType.Info);
                        break;
                    case "收藏":
                        MsgToast.Builder(activity).ShowIconToast("收藏", MessageType.Info);
                        break;
                    case "保存到手机":
                        popUtil.halfPop.Dismiss();
                        // Saving assumes the view already shows a BitmapDrawable; otherwise the
                        // as-cast gives null, reading Bitmap throws, and the message is shown as a
                        // toast below.
                        var bitmap = (imgView.Drawable as Android.Graphics.Drawables.BitmapDrawable).Bitmap;
                        FileUtil.SaveToSdCard(bitmap, activity);
                        break;
                    case "取消":
                        popUtil.halfPop.Dismiss();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(activity).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
        }

        public void OnPhotoTap(View p0, float p1, float p2)
        {
            activity.Finish();
        }
    }
}
