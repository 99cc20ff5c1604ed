using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
    /// <summary>
    /// 角色类型
    /// </summary>
    public class RoleType
    {
        /// <summary>
        /// Local auto-increment key. RoleTypeID is neither key nor index here, so the same
        /// RoleTypeID may occur in several rows.
        /// </summary>
        [PrimaryKey]
        [AutoIncrement]
        public int ID { get; set; }

        /// <summary>
        /// 角色类型ID
        /// </summary>
        public short RoleTypeID { get; set; }
        /// <summary>
        /// 公司
        /// </summary>
        public CompanyType CompanyType { get; set; }
        /// <summary>
        /// 公司ID
        /// </summary>
        public long CompanyID { get; set; }
        /// <summary>
        /// The role type name is capped at 20 characters by MaxLength.
        /// </summary>
        [MaxLength(20)]
        public string RoleTypeName { get; set; }
    }
}
