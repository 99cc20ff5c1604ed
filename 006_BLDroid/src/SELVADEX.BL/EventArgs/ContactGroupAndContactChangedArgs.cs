/*
 * Event payload naming a company, a group and a DBState, each copied by the constructor into a
 * public field.
 */
using System;

namespace SELVADEX.BL
{
    /// <summary>
    /// 用于群组员工分配时。改变群组数量
    /// </summary>
    public class ContactGroupAndContactChangedArgs : EventArgs
    {
        public long CompanyID;
        public long GroupID;

        /// <summary>
        /// 目录数据库的状态
        /// </summary>
        public DBState state;


        /// <summary>
        /// Both IDs are longs, so passing group before company compiles without error.
        /// </summary>
        public ContactGroupAndContactChangedArgs(long companyID, long groupID, DBState dbState)
        {
            CompanyID = companyID;
            GroupID = groupID;
            state = dbState;
        }
    }
}
