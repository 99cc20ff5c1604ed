namespace SELVADEX.BL
{
    public class GroupCard
    {
        /// <summary>
        /// 公司ID
        /// </summary>
        public long CompanyID { get; set; }
        /// <summary>
        /// 公司名称
        /// </summary>
        public string CompanySName { get; set; }
        /// <summary>
        /// 公司头像
        /// </summary>
        public string HeadPic { get; set; }
        /// <summary>
        /// 组类型
        /// </summary>
        public ContactGroupType GroupType { get; set; }
        /// <summary>
        /// 组ID
        /// </summary>
        public long GroupID { get; set; }
        /// <summary>
        /// 组名称
        /// </summary>
        public string GroupName { get; set; }
        /// <summary>
        /// 组号
        /// </summary>
        public long GroupNo { get; set; }
        /// <summary>
        /// 是否允许加入
        /// </summary>
        public bool IsAllowJoin { get; set; }
        /// <summary>
        /// 类别名称
        /// </summary>
        public string GrpTypeName { get; set; }
        /// <summary>
        /// 是否当前员工
        /// </summary>
        public bool IsCurGroupMember { get; set; }
        /// <summary>
        /// 是否当前公司
        /// </summary>
        public bool IsCurCompanyRole { get; set; }
        /// <summary>
        /// 是加入请求
        /// </summary>
        public bool IsRequest { get; set; }

        public string GetJson()
        {
            return JsonHelper.GetJson(this);
        }
    }
}
