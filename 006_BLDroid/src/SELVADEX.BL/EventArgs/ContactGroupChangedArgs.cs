/*
 * Event payload with the same company, group and DBState fields as the group-and-contact args, all
 * filled by the constructor.
 */
using System;

namespace SELVADEX.BL
{
    /// <summary>
    /// 用于群组重新加载 args 
    /// </summary>
    public class ContactGroupChangedArgs : EventArgs
    {
        public long CompanyID;
        public long GroupID;

        /// <summary>
        /// 目录数据库的状态
        /// </summary>
        public DBState state;

        /// <summary>
        /// The fields are not readonly, so any handler can change them before later handlers read
        /// them.
        /// </summary>
        public ContactGroupChangedArgs(long companyID, long groupID, DBState dbState)
        {
            CompanyID = companyID;
            GroupID = groupID;
            state = dbState;
        }


    }
}
