/*
 * Event payload carrying a single user ID, copied by the constructor into a public field.
 */
using System;

namespace SELVADEX.BL
{
    /// <summary>
    /// 用直接好友重新加载args 
    /// </summary>
    public class UserFriendChangedArgs : EventArgs
    {
        /// <summary>
        /// 好友关系改变人的OID
        /// </summary>
        public long UserID;

        public UserFriendChangedArgs(long userID)
        {
            UserID = userID;
        }

    }
}
