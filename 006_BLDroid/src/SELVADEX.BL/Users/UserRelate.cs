/*
 * Plain record linking a user ID to a company, role type, role and relation title, with no storage
 * attributes.
 */
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
    /// <summary>
    /// 用户关系
    /// </summary>
   public class UserRelate
    {
        /// <summary>
        /// 公司ID
        /// </summary>
        public long CompanyID { get; set; }
        public short RoleTypeID { get; set; }
        public long RoleID { get; set; }
        public long UserID { get; set; }
        public string RelateTitle { get; set; }
    }
}
