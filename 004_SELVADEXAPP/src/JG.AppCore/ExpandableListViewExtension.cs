using Android.Widget;

namespace JG.AppCore
{
    public static class ExpandableListViewExtension
    {
        /// <summary>
        /// 展开所有分组
        /// </summary>
        public static void ExpandAllGroup(this ExpandableListView listView, BaseExpandableListAdapter adapter)
        {
            for (int i = 0; i < adapter.GroupCount; i++)
            {
                listView.ExpandGroup(i);
            }
        }
    }
}
