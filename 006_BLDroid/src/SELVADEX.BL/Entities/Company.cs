/*
 * Describes a school as a stored table row keyed by CompanyID, and lets it appear in contact lists
 * and pickers through IContact and IContactSelection. Union member schools are held in an unstored
 * list, with a stored string column beside it. GetUserID, GetRoleID and GetPyCode return fixed
 * empty values, and GetID and GetCompanyID both return CompanyID. Selection state is not held on
 * the object; it is looked up in ContactBL.
 */
using System.Collections.Generic;
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
    /// <summary>
    /// 艺校信息
    /// </summary>
    public class Company : IContact, IContactSelection
    {

        /* ==================== 表字段定义 ==================== */
        #region 基本属性

        [PrimaryKey]
        public long CompanyID { get; set; }

        /// <summary>
        /// 艺校全名
        /// </summary>
        [MaxLength(40)]
        public string CompanyName { get; set; }
        /// <summary>
        /// 艺校简称
        /// </summary>
        [MaxLength(20)]
        public string CompanySName { get; set; }

        /// <summary>
        /// 艺校头像
        /// </summary>
        [MaxLength(200)]
        public string HeadPic { get; set; }
        /// <summary>
        /// 艺校类型ID
        /// </summary>
        public CompanyType CompanyType { get; set; }

        /// <summary>
        /// 艺校编号
        /// </summary>
        public long CompanyNo { get; set; }
        /// <summary>
        /// 是否是联盟艺校
        /// </summary>
        public bool IsUnionCompany { get; set; }

        /// <summary>
        /// 被关联艺校ID
        /// </summary>
        public long RefCompanyID { get; set; }

        /// <summary>
        /// 管理员员工ID
        /// </summary>
        public long AdminStaffID { get; set; }

        /// <summary>
        /// 管理员用户ID
        /// </summary>
        public long AdminUserID { get; set; }


        /// <summary>
        /// 是否为默认艺校 
        /// </summary>
        public bool IsMaster { get; set; }

        #endregion


        #region 附加属性
        /// <summary>
        /// 联盟艺校数组
        /// </summary>
        [Ignore]
        public List<Company> UnionCompanyList { get; set; }
        /// <summary>
        /// 联盟艺校数组 序列化字符串
        /// </summary>
        [MaxLength(500)]
        public string UnionCompanyListStr { get; set; }

        /// <summary>
        /// 艺校类型名称
        /// </summary>
        [MaxLength(20)]
        public string CompanyTypeName { get; set; }

        /// <summary>
        /// 地区名称
        /// </summary> 
        [MaxLength(20)]
        public string RegionName { get; set; }

        #endregion

        #region IContact

        public long GetID()
        {
            return this.CompanyID;
        }

        /// <summary>
        /// Combines the selection type name with the ID, so CompanyID 42 gives "Company_42". This
        /// keeps company keys apart from MP keys, which start with "MP_", even when the numeric IDs
        /// match.
        /// </summary>
        public string GetKey()
        {
            return GetDataType().ToString() + "_" + this.CompanyID.ToString();
        }

        public long GetCompanyID()
        {
            return this.CompanyID;
        }

        /// <summary>
        /// Always 0, because a company row carries no user ID.
        /// </summary>
        public long GetUserID()
        {
            return 0;
        }

        public long GetRoleID()
        {
            return 0;
        }

        public string GetPyCode()
        {
            return string.Empty;
        }

        /// <summary>
        /// Delegates to ContactBL, so the answer depends on selection state held there, not on any
        /// field of this object.
        /// </summary>
        public bool IsSelected()
        {
            return ContactBL.IsContactSelected(this);
        }

        public ContactSelectionType GetDataType()
        {
            return ContactSelectionType.Company;
        }
        #endregion

        /// <summary>
        /// Returns HeadPic exactly as stored, which may be null.
        /// </summary>
        public string GetPicUrl()
        {
            return this.HeadPic;
        }

        /// <summary>
        /// Picks one of two default image keys, based on IsUnionCompany.
        /// </summary>
        public string GetDefaultImageUrl()
        {
            return this.IsUnionCompany ? "contact_alliance" : "contact_school_blue";
        }

        /// <summary>
        /// Shows the short name, not the full CompanyName.
        /// </summary>
        public string GetTitle()
        {
            return this.CompanySName;
        }

        /// <summary>
        /// A company row has no remark, role, people count or SMS count text, so these four methods
        /// return "".
        /// </summary>
        public string GetRemarkTitle()
        {
            return "";
        }

        public string GetRoleTitle()
        {
            return "";
        }

        public string GetPeopleCountDesc()
        {
            return "";
        }

        public string GetSmsCountDesc()
        {
            return "";
        }


        /// <summary>
        /// No app status applies, so the result is always None.
        /// </summary>
        public ContactAppStatus GetAppStatus()
        {
            return ContactAppStatus.None;
        }
    }
}
