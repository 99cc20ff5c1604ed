using System.Collections.Generic;
using System.Linq;
using Android.Widget;
using BasedComs.Droid.Managers;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    /// <summary>
    /// 通讯录界面的公用方法
    /// </summary>
    public static class ContactUtil
    {
        /// <summary>
        /// 展开全部分组
        /// </summary>
        public static void ExpandAllGroup(ExpandableListView listView, BaseExpandableListAdapter adapter)
        {
            for (int i = 0; i < adapter.GroupCount; i++)
            {
                listView.ExpandGroup(i);
            }
        }

        /// <summary>
        /// 侧边索引栏的字符：各分组名
        /// </summary>
        public static List<string> GetIndexStrArray(List<ContactGroupElement<IContact>> dataList)
        {
            return dataList.Select(n => n.GroupName).Where(n => !string.IsNullOrEmpty(n)).Distinct().ToList();
        }

        /// <summary>
        /// 头像：网络图片，没有时为该类联系人的默认图
        /// </summary>
        public static void SetContactPic(ImageView imageView, IContact element)
        {
            int defaultId = CommonUtils.GetResIDByName(imageView.Context, element.GetDefaultImageUrl());
            ImageLoaderManager.Instance().LoadAvatar(imageView, element.GetPicUrl(), defaultId);
        }
    }
}
