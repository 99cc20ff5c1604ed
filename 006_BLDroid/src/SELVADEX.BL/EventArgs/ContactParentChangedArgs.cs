/*
 * Event payload naming a company, a user and a role, all copied by the constructor into public
 * fields.
 */
using System;

namespace SELVADEX.BL
{
    /// <summary>
    /// 用于上下级关系的通讯录的监听
    /// </summary>
    public class ContactParentChangedArgs : EventArgs
    {
        public long CompanyID;
        /// <summary>
        ///被改变角色数据的用户ID
        /// </summary>
        public long UserID;
        /// <summary>
        /// 被改变的角色RoleOID
        /// </summary>
        public long RoleID;
        /// <summary>
        /// Parameters run company, user, role; all are longs, so the compiler cannot catch a
        /// swapped order.
        /// </summary>
        public ContactParentChangedArgs(long companyID, long userID, long roleID)
        {
            CompanyID = companyID;
            UserID = userID;
            RoleID = roleID;
        }
    }
}
