/*
 * Provides avatar-bearing holders and a click listener that opens a contact's detail screen.
 * HeadAndNameClickListener stores a user id, role id and role title and passes them to
 * IntentUtil.RunToContactDetail on click; UpdateData lets one listener be re-pointed when its row
 * is reused. ImageHolder keeps the avatar ImageView, attaches the listener to it and loads avatar
 * images through ImageLoaderManager, while subclasses find their views and add more click targets.
 */
using System;

using SELVADEX.BL;
using BasedComs.Droid.Commons;

using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;

using Java.Net;

using BasedComs.Droid.Managers;

namespace SELVADEX.APP
{
    /// <summary>
    /// 头像点击监听器
    /// </summary>
    public class HeadAndNameClickListener : Java.Lang.Object, Android.Views.View.IOnClickListener
    {
        private long userId;
        private long roleId;
        private string roleTitle;

        public HeadAndNameClickListener(long userId, long roleId = 0, string roleTitle = "")
        {
            UpdateData(userId, roleId, roleTitle);
        }
        /// <summary>
        /// Click counter read only by the debug log line in OnClick.
        /// </summary>
        int count = 0;
        public void OnClick(Android.Views.View v)
        {
            Android.Util.Log.Debug("HeadAndNameClickListener", userId + ":" + (count++));
            IntentUtil.RunToContactDetail(v.Context, userId, roleId, roleTitle);
        }
        public void UpdateData(long userId, long roleId = 0, string roleTitle = "")
        {
            this.userId = userId;
            this.roleId = roleId;
            this.roleTitle = roleTitle;
        }
    }

    /// <summary>
    /// 可代入头像的通用布局Holder
    /// </summary>
    public class ImageHolder : Java.Lang.Object
    {
        protected string headImgCache;

        private ImageView _headerImg;

        protected HeadAndNameClickListener headAndNameClickListener;

        public virtual ImageView HeaderImg
        {
            get { return _headerImg; }
            set { _headerImg = value; }
        }

        /// <summary>
        /// Attaches to the avatar only if HeaderImg is already set, so subclasses call their
        /// FindViews first; the listener is stored either way so SetValue methods can attach it
        /// later.
        /// </summary>
        public virtual void SetOnHeadOrNameClick(HeadAndNameClickListener listener)
        {
            if (_headerImg != null)
            {
                _headerImg.SetOnClickListener(listener);
            }
            this.headAndNameClickListener = listener;
        }

        public virtual void SetImageBackground(string url, int defaultImg = 0, AttachmentTypeEnum attachType = AttachmentTypeEnum.RoleHeadPic)
        {
            // defaultImg serves as both placeholder and failure image, and is 0 when the caller
            // omits it.
            ImageLoaderManager.Instance().LoadAvatar(_headerImg, url, defaultImg);
        }

        public string GetCurUrl()
        {
            return headImgCache;
        }

        public ImageView GetImgeView()
        {
            return _headerImg;
        }
    }
}
