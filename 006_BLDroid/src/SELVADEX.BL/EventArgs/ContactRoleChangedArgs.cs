/*
 * Event payload pairing a company ID with a role ID, both set by the constructor into public,
 * writable fields.
 */
using System;

namespace SELVADEX.BL
{
    public class ContactRoleChangedArgs : EventArgs
    {
        public long CompanyID;
        /// <summary>
        ///被改变角色的角色OID 
        /// </summary>
        public long RoleID;

        public ContactRoleChangedArgs(long companyID, long roleID)
        {
            CompanyID = companyID;
            RoleID = roleID;
        }


    }

}
