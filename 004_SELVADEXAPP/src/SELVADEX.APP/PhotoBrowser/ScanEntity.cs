/*
 * Data passed to the photo browser: a ScanEntity holds the ScanItem pages, the index of the page
 * shown first and a list of action labels. The path-list constructor fills only DefaultPath and
 * DataType for each item, leaving LargeUrl and Desc unset.
 */
using Android.Content;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SELVADEX.APP
{
    /// <summary>
    /// 实体：图片查看器
    /// </summary>
    public class ScanEntity
    {
        /// <summary>
        /// Index into DataList of the page the browser opens on.
        /// </summary>
        public int FirstShowPosition { get; set; }

        public List<ScanItem> DataList { get; set; }

        public List<string> ActionList { get; set; }

        public bool IsCanDel { get; set; }

        public ScanEntity() { }
        public ScanEntity(IEnumerable<string> pathList, int position, PhotoBrowserType itemType)
        {
            this.FirstShowPosition = position;
            // pathList is enumerated twice, once to size the list and once to fill it.
            this.DataList = new List<ScanItem>(pathList.Count());
            ScanItem item;
            foreach (var path in pathList)
            {
                item = new ScanItem();
                item.DefaultPath = path;
                item.DataType = itemType;
                this.DataList.Add(item);
            }
        }
    }

    /// <summary>
    /// 实体：图片查看项
    /// </summary>
    public class ScanItem
    {
        public int PramaryKey { get; set; }

        public string Title { get; set; }
        public string Desc { get; set; }

        /// <summary>
        /// 小图
        /// </summary>
        public string DefaultPath { get; set; }
        /// <summary>
        /// 大图
        /// </summary>
        public string LargeUrl { get; set; }

        public int DefaultImgId { get; set; }
        public PhotoBrowserType DataType { get; set; }
    }
}
