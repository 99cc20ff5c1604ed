/*
 * Models picked images. MISItem is one group identified by DocumentPath, with a display name, its
 * ImageItem list and a count. ImageItem is one picture with selection and first-display flags, and
 * ImgInfo carries a path, an id and a bucket name.
 */
using System;
using System.Collections.Generic;

namespace SELVADEX.APP
{
    public class MISItem
    {
        private string _documentPath;
        public Android.Graphics.Bitmap Bitmap;
        public string DocumentPath
        {
            get { return _documentPath; }
            set
            {
                _documentPath = value;
                // ShowName is the text after the last '/', so "/sdcard/DCIM/Camera" gives
                // "Camera". With no slash, LastIndexOf returns -1, the index becomes 0 and
                // ShowName is the whole string. A null or empty value leaves ShowName unchanged.
                if (!string.IsNullOrEmpty(value))
                {
                    var index = value.LastIndexOf('/') + 1;
                    ShowName = value.Substring(index, value.Length - index);
                }
            }
        }
        public string ShowName { get; private set; }
        public List<ImageItem> ImgPathList { get; set; }
        public int ImgCount { get; set; }

        public MISItem()
        {
            ImgPathList = new List<ImageItem>();
        }
        public void RecycleBitmap()
        {
        }
    }
   
    public class ImageItem : ICloneable
    {
        public int Id;
        public string Path;
        public string LargPath;
        public bool IsSelect;
        public bool IsShowed;
        /// <summary>
        /// 图片类型
        /// </summary>
        public PhotoBrowserType ImgType { get; set; }

        /// <summary>
        /// The copy carries Path, IsSelect, ImgType and IsShowed, while Id and LargPath keep their
        /// defaults.
        /// </summary>
        public object Clone()
        {
            return new ImageItem() { Path = this.Path, IsSelect = this.IsSelect, ImgType = this.ImgType, IsShowed=IsShowed };
        }
    }
    public class ImgInfo
    {
        public string ImgPath { get; set; }
        public int ImgId { get; set; }
        public string ImgBucketName { get; set; }
    }
}
