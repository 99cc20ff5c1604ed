/*
 * Holds the picker's shared state in a lazily created singleton: the maximum count, the live
 * selection, a snapshot kept for cancelling, and the album list built from the device's images.
 * AddImgItem and the index and item forms of DeleImgItem keep each ImageItem's IsSelect flag in
 * line with its membership in SelectedListItems and raise OnChangeHandler with the new count. The
 * path form of DeleImgItem raises OnDataChangHandler with the removed path instead. GetImagePath
 * groups device images by bucket into MISItem albums and reuses already selected ImageItem objects
 * so their flags show in the grids. Clear resets the selection, the snapshot and the albums.
 */
using Android.Content;
using Android.OS;
using Android.Provider;
using Android.Views;
using Android.Widget;
using BasedComs.Droid.Managers;
using JG.AppCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Android.App;

namespace SELVADEX.APP
{
    public class MISBL
    {
        private static MISBL misBl;
        private static object lockObj = new object();

        /// <summary>
        /// Starts null and returns to null when the last subscriber leaves, so every raiser checks
        /// it first.
        /// </summary>
        SelectedCountChangeHandler onChangeHandler;

        /// <summary>
        /// Lock-free accessors: each reads the current delegate, builds the combined one, and
        /// stores it only if the field is unchanged; if another thread replaced it in between, the
        /// loop retries with the value CompareExchange returned.
        /// </summary>
        public event SelectedCountChangeHandler OnChangeHandler
        {
            add
            {
                SelectedCountChangeHandler handler;
                SelectedCountChangeHandler curValue = this.onChangeHandler;
                do
                {
                    handler = curValue;
                    SelectedCountChangeHandler newValue = (SelectedCountChangeHandler)Delegate.Combine(handler, value);
                    curValue = System.Threading.Interlocked.CompareExchange<SelectedCountChangeHandler>(ref this.onChangeHandler, newValue, handler);
                } while (curValue != handler);
            }
            remove
            {
                SelectedCountChangeHandler handler;
                SelectedCountChangeHandler curValue = this.onChangeHandler;
                do
                {
                    handler = curValue;
                    SelectedCountChangeHandler newValue = (SelectedCountChangeHandler)Delegate.Remove(handler, value);
                    curValue = System.Threading.Interlocked.CompareExchange<SelectedCountChangeHandler>(ref this.onChangeHandler, newValue, handler);
                } while (curValue != handler);
            }
        }

        public List<MISItem> imageSelectItems { get; set; }
        public List<ImageItem> SelectedListItems;
        public List<ImageItem> SelectedListCachesItems;
        /// <summary>
        /// Starts as a no-op lambda, so DeleImgItem(string) invokes it without a null check;
        /// removing every subscriber leaves this lambda in place.
        /// </summary>
        SelectedDataChangeHandler onDataChangHandler = new SelectedDataChangeHandler((a, b) => { });

        public event SelectedDataChangeHandler OnDataChangHandler
        {
            add
            {
                SelectedDataChangeHandler handler;
                SelectedDataChangeHandler curValue = this.onDataChangHandler;
                do
                {
                    handler = curValue;
                    SelectedDataChangeHandler newValue = (SelectedDataChangeHandler)Delegate.Combine(handler, value);
                    curValue = System.Threading.Interlocked.CompareExchange<SelectedDataChangeHandler>(ref this.onDataChangHandler, newValue, handler);
                } while (curValue != handler);
            }
            remove
            {
                SelectedDataChangeHandler handler;
                SelectedDataChangeHandler curValue = this.onDataChangHandler;
                do
                {
                    handler = curValue;
                    SelectedDataChangeHandler newValue = (SelectedDataChangeHandler)Delegate.Remove(handler, value);
                    curValue = System.Threading.Interlocked.CompareExchange<SelectedDataChangeHandler>(ref this.onDataChangHandler, newValue, handler);
                } while (curValue != handler);
            }
        }
        /// <summary>
        /// The capacity of 10 only presizes the list; the selection limit is MaxCount.
        /// </summary>
        private MISBL() { SelectedListItems = new List<ImageItem>(10); }
        public int MaxCount { get; set; }

        /// <summary>
        /// The outer check skips the lock once the instance exists; the inner check keeps two
        /// threads that both saw null from creating two instances.
        /// </summary>
        public static MISBL GetInstance()
        {
            if (misBl == null)
            {
                lock (lockObj)
                {
                    if (misBl == null)
                        misBl = new MISBL();
                }
            }

            return misBl;
        }

        public bool AddImgItem(ImageItem imageItem)
        {
            if (imageItem == null) return false;
            // MaxCount defaults to 0, so if it is never set every add throws. With 9 allowed and 9
            // selected, the tenth add throws with a message naming 9.
            if (this.SelectedListItems.Count >= MaxCount)
            {
                throw new OperationException(string.Format("最多只能选择{0}张！", MaxCount));
            }
            imageItem.IsSelect = true;
            this.SelectedListItems.Add(imageItem);
            if (onChangeHandler != null)
            {
                onChangeHandler(this, new SelectedCountChangedArgs()
                {
                    CurCount = this.SelectedListItems.Count 
                });
            }
            return true;

        }
        public bool DeleImgItem(int position)
        {
            // Positions at or past the end return false without raising the count event.
            if (position >= SelectedListItems.Count) return false;
            SelectedListItems[position].IsSelect = false;
            SelectedListItems.RemoveAt(position);
            if (onChangeHandler != null)
            {
                onChangeHandler(this, new SelectedCountChangedArgs()
                {
                    CurCount = this.SelectedListItems.Count 
                });
            }
            return true;

        }
        public bool DeleImgItem(ImageItem imageItem)
        {
            // Matched by Path rather than by reference; the passed item's flag is cleared, not the
            // flag of the stored object.
            int index = SelectedListItems.FindIndex(n => n.Path.Equals(imageItem.Path));
            if (index < 0)
            {
                return false;
            }
            SelectedListItems.RemoveAt(index);
            imageItem.IsSelect = false;
            if (onChangeHandler != null)
            {
                onChangeHandler(this, new SelectedCountChangedArgs()
                {                     
                    CurCount = this.SelectedListItems.Count 
                });
            }
            return true;
        }
        public bool DeleImgItem(string path)
        {
            // Null or empty paths return false; a match is removed without changing IsSelect or
            // raising the count event.
            if (string.IsNullOrEmpty(path)) return false;
            int index = SelectedListItems.FindIndex(n => n.Path.Equals(path));
            if (index < 0) return false;
            SelectedListItems.RemoveAt(index);
            onDataChangHandler(this, path);
            return true;
        }

        public void AddSelectedItem(Android.Net.Uri uri, Android.Content.Context context)
        {
            string path = CommonUtils.GetPath(context, uri);
            ImageItem item = new ImageItem() { Path = path, IsSelect = true, ImgType = PhotoBrowserType.LocalPath };
            if (SelectedListItems == null)
            {
                SelectedListItems = new List<ImageItem>();
            }
            SelectedListItems.Add(item);
        }

        /// <summary>
        /// 获取MISItem集合
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public static List<MISItem> GetImagePath(Context context, List<ImageItem> selectedListItems = null)
        {
            // The context is cast to Activity, so callers must pass an Activity.
            List<ImgInfo> datas = SDCardUtil.GetAllImgPathList((Activity)context);
            List<MISItem> misItems = new List<MISItem>();
            var results = from r in datas
                          group r by r.ImgBucketName;

            foreach (var r in results)
            {
                MISItem item = new MISItem();
                item.DocumentPath = r.Key;
                item.ImgCount = r.Count();
                foreach (var e in r)
                {
                    ImageItem imgItem=null;
                    // A device image whose path is already selected reuses that selected
                    // ImageItem, keeping its IsSelect true in the album grid.
                    if (selectedListItems != null && selectedListItems.Count>0 &&  selectedListItems.FindIndex(n=>n.Path.Equals(e.ImgPath))>=0)
                    {
                        imgItem = selectedListItems.Find(n => n.Path.Equals(e.ImgPath));
                    }
                    else
                    {
                        imgItem = new ImageItem() { IsSelect = false, Path = e.ImgPath, Id = e.ImgId, ImgType = PhotoBrowserType.LocalPath };
                    }                    
                    item.ImgPathList.Add(imgItem);
                }
                //以ID降序排序
                item.ImgPathList = item.ImgPathList.OrderByDescending(n => n.Id).ToList();
                misItems.Add(item);
            }

            return misItems;
        }

        public void Clear()
        {
            // A new empty list replaces the selection, so holders of the old list keep their own
            // copy.
            this.SelectedListItems = new List<ImageItem>();
            this.SelectedListCachesItems = null;
            this.imageSelectItems = null;
        }
    }




}
