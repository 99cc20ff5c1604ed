using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
    /// <summary>
    /// 角色
    /// </summary>
    public partial class Role
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [AutoIncrement]
        [PrimaryKey]
        public int ID { get; set; }
        
        /// <summary>
        /// 角色ID
        /// </summary>
        [Indexed]
        public long RoleID { get; set; }
        /// <summary>
        /// 公司ID
        /// </summary>
        [Indexed]
        public long CompanyID { get; set; }
        /// <summary>
        /// 公司类型
        /// </summary>
        public CompanyType CompanyType { get; set; }
        /// <summary>
        /// 角色类型ID
        /// </summary>
        public short RoleTypeID { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        [Indexed]
        public long UserID { get; set; }
        /// <summary>
        /// 是否为角色群组管理员 如果为true则表示是某个角色群组管理员
        /// </summary>
        public bool IsRoleMaster { get; set; }
        /// <summary>
        /// 相关人职务
        /// </summary>
        [MaxLength(20)]
        public string RelateTitle { get; set; }
        /// <summary>
        /// 管理级别
        /// </summary>
        public StaffLevel AdminLevel { get; set; }
        
        /// <summary>
        /// 身份证
        /// </summary>
        [MaxLength(40)]
        public string IDCard { get; set; }

        /// <summary>
        /// 群组ID
        /// </summary>
        public long GroupID { get; set; }

        /// <summary>
        /// 公司简称
        /// </summary>
        [MaxLength(40)]
        public string CompanySName { get; set; }

        /// <summary>
        /// 公司头像
        /// </summary>
        [MaxLength(200)]
        public string CompanyHeadPic { get; set; }

        [MaxLength(20)]
        public string RoleTypeName { get; set; }
        [MaxLength(20)]
        public string RoleName { get; set; }
        [MaxLength(20)]
        public string Position { get; set; }
        [Ignore]
        public string MobileNo { get; set; }

        /// <summary>
        /// 勾选角色
        /// </summary>
        [Ignore]
        public bool IsSelect { get; set; }

        /// <summary>
        /// 角色选择状态
        /// </summary>
        [Ignore]
        public short SelectState { get; set; }
    }
}
