/*
 * Holds the views of one row in an image-picking grid, inflated from the MultiImageItem layout,
 * together with the row's current item of type T.
 */
using System;

using Android.Views;
using Android.Widget;

namespace SELVADEX.APP
{
    /// <summary>
    /// 用于选择图片时候使用的Holder
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ImageHandleHolder<T> : Java.Lang.Object
    {
        private View view;

        public View RootView { get; set; }
        /// <summary>
        /// 容器包含图片
        /// </summary>
        public ImageView ContentImg { get; set; }
        /// <summary>
        /// 容器包含标签
        /// </summary>
        public ImageView ContentTag { get; set; }
        /// <summary>
        /// 底部文本
        /// </summary>
        public TextView BottomText { get; set; }
        /// <summary>
        /// 图片/文件夹名称/本地链接
        /// </summary>
        public T CurData { get; set; }

        public ImageHandleHolder(LayoutInflater inflater)
        {
            // With a null root no parent is given to build layout parameters from, so the layout
            // root's own layout_ attributes are not applied here.
            RootView = inflater.Inflate(Resource.Layout.MultiImageItem, null);
            ContentImg = RootView.FindViewById<ImageView>(Resource.Id.LocalImage_Img);
            ContentTag = RootView.FindViewById<ImageView>(Resource.Id.LocalImage_Tag);
            BottomText = RootView.FindViewById<TextView>(Resource.Id.LocalImage_Text);
        }
    }
}
