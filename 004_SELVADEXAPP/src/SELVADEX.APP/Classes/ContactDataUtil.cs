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
        /// 待验证：收到的好友请求，与已开通但还不是好友的手机联系人
        /// </summary>
        public static List<ContactGroupElement<IContact>> GetNeedVerifyLocalList()
        {
            var list = new List<ContactGroupElement<IContact>>();
            var requests = ContactBL.GetInstance().GetUserFriendListLocal(UserFriendStatus.RvForValidation) ?? new List<UserFriend>();
            if (requests.Any())
            {
                list.Add(new ContactGroupElement<IContact>() { GroupName = "好友请求", ElementList = requests.Cast<IContact>().ToList(), SourceType = ContactSourceTypeDroid.UserFriend });
            }
            var books = (UserBL.GetInstance().GetUserAddressBookListLocal() ?? new List<UserAddressBook>()).FindAll(n => n.CUserID > 0 && !n.IsFriend);
            if (books.Any())
            {
                list.Add(new ContactGroupElement<IContact>() { GroupName = "手机通讯录", ElementList = books.Cast<IContact>().ToList(), SourceType = ContactSourceTypeDroid.Contact });
            }
            return list;
        }
    }
}
