using System.Collections.Generic;

namespace SELVADEX.APP
{
    /// <summary>
    /// 分组列表的一组：组名与组内的项
    /// </summary>
    public class GroupElement<T> : Java.Lang.Object
    {
        public string GroupName { get; set; }

        public List<T> ElementList { get; set; }

        /// <summary>
        /// 组内各项是否显示右侧的操作
        /// </summary>
        public bool IsShowRight { get; set; }
    }

    /// <summary>
    /// 通讯录分组：组内为联系人或群组
    /// </summary>
    public class ContactGroupElement<T> : GroupElement<T>
    {
        public ContactSourceTypeDroid SourceType { get; set; }
    }
}
