using System.Collections.Generic;
using System.Linq;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    /// <summary>
    /// 通讯录列表的分组数据
    /// </summary>
    public static class ContactDataUtil
    {
        /// <summary>
        /// 好友按首字母分组（withMP时含订阅号）
        /// </summary>
        public static List<ContactGroupElement<IContact>> GetUserFriendNode(bool withMP)
        {
            var datas = withMP ? ContactBL.GetInstance().GetUserFriendAndMPListIndexLocal()
                : ContactBL.GetInstance().GetUserFriendIndexLocal().ToDictionary(n => n.Key, n => n.Value.Cast<IContact>().ToList());
            return datas.Select(n => new ContactGroupElement<IContact>() { GroupName = n.Key, ElementList = n.Value, SourceType = ContactSourceTypeDroid.UserFriend }).ToList();
        }

        /// <summary>
        /// 添加好友页的分组（AddFriendsList 按组名给出操作）：收到的请求、发出的请求、黑名单，与已开通但还没有关系的手机联系人
        /// </summary>
        public static List<ContactGroupElement<IContact>> GetNeedVerifyLocalList()
        {
            var list = new List<ContactGroupElement<IContact>>();
            var friends = ContactBL.GetInstance().GetUserFriendListNeedVerifyLocal() ?? new List<UserFriend>();
            var groups = new Dictionary<UserFriendStatus, string> { { UserFriendStatus.RvForValidation, "待验证请求" }, { UserFriendStatus.SendForValidation, "等待对方验证" }, { UserFriendStatus.RelationDeleted, "黑名单" } };
            foreach (var group in groups)
            {
                AddGroup(list, group.Value, friends.FindAll(n => n.Status == group.Key).Cast<IContact>().ToList(), ContactSourceTypeDroid.UserFriend);
            }
            var books = (UserBL.GetInstance().GetUserAddressBookListLocal() ?? new List<UserAddressBook>()).FindAll(n => n.CUserID > 0 && !n.IsFriend);
            AddGroup(list, "手机通讯录", books.Cast<IContact>().ToList(), ContactSourceTypeDroid.Contact);
            return list;
        }

        private static void AddGroup(List<ContactGroupElement<IContact>> list, string name, List<IContact> elements, ContactSourceTypeDroid sourceType)
        {
            if (elements.Any())
            {
                list.Add(new ContactGroupElement<IContact>() { GroupName = name, ElementList = elements, SourceType = sourceType });
            }
        }
    }
}
