/*
 * Event payload naming a company, a group, a role and a DBState; the constructor copies each
 * argument into a public field, which handlers can still overwrite.
 */
using System;

namespace SELVADEX.BL
{
    /// <summary>
    /// 用于群组负责人
    /// </summary>
    public class ContactGroupAdminChangedArgs : EventArgs
    {
        public long CompanyID;
        public long GroupID;

        /// <summary>
        /// 目录数据库的状态
        /// </summary>
        public DBState state;

        /// <summary>
        /// 群组负责人的roleOID
        /// </summary>
        public long RoleID;

        /// <summary>
        /// Arguments run company, group, role, then state; the three longs share a type, so
        /// swapping them still compiles.
        /// </summary>
        public ContactGroupAdminChangedArgs(long companyID, long groupID, long roleID,DBState dbState)
        {
            CompanyID = companyID;
            GroupID = groupID;
            RoleID = roleID;
            state = dbState;
        }


    }
}
