using System.Collections.Generic;

namespace SELVADEX.BL
{
    /// <summary>
    /// 用户包含角色信息
    /// </summary>
    public class UserRole
    {
        public UserRole ()
        {
            // Roles starts as an empty list, so callers can add to it without a null check. User
            // stays null until it is set.
            Roles = new List<Role> ();
        }
        /// <summary>
        /// 用户信息
        /// </summary>
        public User User { get; set; }

        /// <summary>
        /// 角色列表
        /// </summary>
        public List<Role> Roles { get; set; }
    }
}
