using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SELVADEX.BL
{
    public partial class ContactBL
    {
        private EventHandler<UserFriendChangedArgs> userFriendChangedHandler;
        private EventHandler<ContactRoleChangedArgs> contactRoleChangedHandler;
        private EventHandler<ContactGroupChangedArgs> contactGroupChangedHandler;
        private EventHandler<ContactGroupAdminChangedArgs> contactGroupAdminChangedHandler;
        private EventHandler<ContactGroupAndContactChangedArgs> contactGroupAndContactChangedHandler;
        private EventHandler<ContactParentChangedArgs> contactParentChangedHandler;
        private EventHandler<CompanyChangedArgs> companyChangedHandler;

        /// <summary>
        /// 我的好友(联系人)变动：即 OnUserFriendChanged
        /// </summary>
        private EventHandler<UserFriendChangedArgs> MyContactsChanged
        {
            get { return this.userFriendChangedHandler; }
        }

        /// <summary>
        /// 家长关系变动
        /// </summary>
        public event EventHandler<ContactParentChangedArgs> ContactParentRelationChanged;

        /// <summary>
        /// 本地数据库
        /// </summary>
        private DB Main
        {
            get { return DB.Main; }
        }

        public Task<bool> GetContactGroupAndContactsAsync()
        {
            return this.GetContactGroupAndContactsAsync(0f, 100f);
        }

        /// <summary>
        /// 删除角色后，去掉本地与该角色相关的联系人
        /// </summary>
        public async Task<bool> RemoveContactRoleOfMyAbout(long roleID)
        {
            lock (DB.LockObject)
            {
                DB.Main.Execute("delete from Contact where RoleID = ?", roleID);
            }
            return true;
        }

        /// <summary>
        /// 按列的值删除本地联系人
        /// </summary>
        public async Task RemoveContactByKeyValue(string key, object value, bool changeEvent)
        {
            if (Main.GetMapping<Contact>().FindColumn(key) == null)
                return;
            lock (DB.LockObject)
            {
                DB.Main.Execute("delete from Contact where " + key + " = ?", value);
            }
        }

        /// <summary>
        /// 删除本地与该联系人相关的记录
        /// </summary>
        public async Task RemoveContactHistoryAboutRole(string contactGuid)
        {
            await this.RemoveContactByKeyValue("Guid", contactGuid, true);
        }

        /// <summary>
        /// 角色的称呼改了，本地联系人跟着改
        /// </summary>
        public async Task UpdateContactNickNameByRole(Role role)
        {
            lock (DB.LockObject)
            {
                DB.Main.Execute("update Contact set RoleName = ? where RoleID = ?", role.RoleName, role.RoleID);
            }
        }
    }
}
