/*
 * Event argument types that carry a user ID with an optional message, and a subclass that adds a
 * role ID and always passes an empty message.
 */
using System;

namespace SELVADEX.BL
{
    #region 用户相关的事件

    public class UserEventArgs : EventArgs
    {
        public long UserID;
        public string Msg;

        public UserEventArgs (long userID, string msg = "")
        {
            UserID = userID;
            Msg = msg;
        }
    }

    public class UserRoleEventArgs : UserEventArgs
    {
        public long RoleID;

        public UserRoleEventArgs (long userID, long roleID) : base (userID, "")
        {
            RoleID = roleID;
        }
    }
    #endregion
}
