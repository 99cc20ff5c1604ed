namespace SELVADEX.BL
{
    /// <summary>
    /// Holds one invitation or application. Fields that only applications carry keep their
    /// defaults, 0 or null, for invitations.
    /// </summary>
    public class UserRequest
    {
        /// <summary>
        /// 邀请ID
        /// </summary>
        public long UserRequestID { get; set; }
        /// <summary>
        /// 用户姓名
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 类型：1，邀请；2，申请
        /// </summary>
        public BillType RequestType { get; set; }
        /// <summary>
        /// 手机号
        /// </summary>
        public string MobileNo { get; set; }
        /// <summary>
        /// 头像URL
        /// </summary>
        public string HeadPic { get; set; }

        /// <summary>
        /// 公司ID
        /// </summary>
        public long CompanyID { get; set; }
        /// <summary>
        /// 公司名称
        /// </summary>
        public string CompanySName { get; set; }

        /// <summary>
        /// 组名称
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// 职务ID，申请才有
        /// </summary>
        public short RoleTypeID { get; set; }

        /// <summary>
        /// 角色名称，申请才有
        /// </summary>
        public string RoleName { get; set; }

        /// <summary>
        /// 职务，申请才有
        /// </summary>
        public string RoleTitle { get; set; }

        /// <summary>
        /// 岗位，申请才有
        /// </summary>
        public string Position { get; set; }

        /// <summary>
        /// 身份证号
        /// </summary>
        public string IDCard { get; set; }
    }
}
