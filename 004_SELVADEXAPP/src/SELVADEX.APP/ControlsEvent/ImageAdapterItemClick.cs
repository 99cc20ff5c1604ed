/*
 * Turns a list of content items into a ScanEntity and opens the photo browser on it.
 * ImageAdapterItemClick does this when a row of an AdapterView is clicked, and PMImageClick when a
 * single view is clicked. Both constructors keep only items whose Type is Image. Both handlers
 * copy each kept item's large URL, thumbnail and description into a ScanItem tagged with the given
 * PhotoBrowserType. They differ only in where the first page comes from: the clicked row's
 * position, or a position fixed at construction.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using JG.AppCore;
using System;
using System.Collections.Generic;
using System.Linq;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    /// <summary>
    /// 描述：ListView控件的Item点击事件
    /// </summary>
    public class ImageAdapterItemClick : Java.Lang.Object, AdapterView.IOnItemClickListener
    {
        Context context;
        List<BaseContent> imgList;
        List<string> actionList;
        PhotoBrowserType scanType;
        public ImageAdapterItemClick(Context context,List<BaseContent> imgList,List<string> actionList, PhotoBrowserType scanType)
        {
            this.context = context;
            // Filtering happens once, here, into a new list, so items added to the caller's list
            // later are not seen by this listener.
            this.imgList = imgList.FindAll(n=>n.Type==ContentType.Image);
            this.actionList = actionList;
            this.scanType = scanType;
        }
        public void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            try
            {
                // With no image items, the click does nothing.
                if (imgList != null && imgList.Any())
                {

                    ScanEntity scanEntity=new ScanEntity();
                    // The clicked row index is passed unchanged as the page the browser opens on.
                    scanEntity.FirstShowPosition = position;
                    scanEntity.ActionList = actionList;
                    scanEntity.DataList = new List<ScanItem>(imgList.Count());
                    ImageContent img;
                    ScanItem item;
                    foreach (var dat in imgList)
                    {
                        // Items with Type Image are expected to be ImageContent; the cast throws
                        // otherwise, the exception is caught below and no browser is opened.
                        img = (ImageContent)dat;
                        item = new ScanItem();
                        item.LargeUrl = img.LUrl;
                        item.DefaultPath = img.ThumbImg;
                        item.Desc = img.Desc;
                        item.DataType = scanType;
                        scanEntity.DataList.Add(item);
                    }
                    IntentUtil.StartPhotoBrowser(this.context, scanEntity);
                }
            }
            catch (Exception)
            {
            }
        }
    }

    public class PMImageClick : Java.Lang.Object, View.IOnClickListener
    {
        Context context;
        List<BaseContent> imgList;
        List<string> actionList;
        PhotoBrowserType scanType;
        int firstPosition;
        public PMImageClick(Context context, List<BaseContent> imgList, List<string> actionList, PhotoBrowserType scanType, int firstPosition)
        {
            this.context = context;
            this.imgList = imgList.FindAll(n => n.Type == ContentType.Image);
            this.actionList = actionList;
            this.scanType = scanType;
            this.firstPosition = firstPosition;
        }
        public void OnClick(View v)
        {
            try
            {
                if (imgList != null && imgList.Any())
                {

                    ScanEntity scanEntity = new ScanEntity();
                    // The first page is the one fixed when the listener was created, not one
                    // derived from the clicked view.
                    scanEntity.FirstShowPosition = firstPosition;
                    scanEntity.ActionList = actionList;
                    scanEntity.DataList = new List<ScanItem>(imgList.Count());
                    ImageContent img;
                    ScanItem item;
                    foreach (var dat in imgList)
                    {
                        img = (ImageContent)dat;
                        item = new ScanItem();
                        item.LargeUrl = img.LUrl;
                        item.DefaultPath = img.ThumbImg;
                        item.Desc = img.Desc;
                        item.DataType = scanType;
                        scanEntity.DataList.Add(item);
                    }
                    IntentUtil.StartPhotoBrowser(this.context, scanEntity);
                }
            }
            catch (Exception ex)
            {
                // Unlike the row listener, failures here are shown to the user as a toast built
                // from the exception message.
                BasedComs.Droid.ToolTips.MsgToast.ShowToast(v.Context, ex.GetExceptionMsg());
            }
        }
    }
}
