/*
 * Holds the state of one add-person flow in a single shared AddPersonEntity. InitData stores the
 * company and group ids and builds a SearchAddPerson (group type, role type, display names) and a
 * ContactAddPerson (adapter type, company id list). The flow's screens then read these through
 * GetInstance. CreateGrpMember combines them with the caller's admin role from CurrentRoleId into
 * a GrpMember ready to submit. Until InitData runs, and again after Clear, SearchAddEntity and
 * ContactAddEntity are null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JG.AppCore;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    public class AddPersonEntity
    {
        public long CompanyId;
        public long GroupId;
        public ContactAddPerson ContactAddEntity;
        public SearchAddPerson SearchAddEntity;

        #region [    单例    ]
        /// <summary>
        /// Created lazily on first use and not locked. Clear sets it back to null, so the next
        /// GetInstance call makes a fresh object.
        /// </summary>
        private static AddPersonEntity instance;
        public static AddPersonEntity GetInstance()
        {
            if (instance == null)
            {
                instance = new AddPersonEntity();
            }
            return instance;
        }
        #endregion

        #region [        ]
        /// <summary>
        /// 清理数据
        /// </summary>
        public void Clear()
        {
            ContactAddEntity = null;
            SearchAddEntity = null;
            // Once the instance is dropped, later GetInstance calls return a new object with zero
            // ids and null entities until InitData runs again.
            instance = null;
        }
        #endregion

        #region [    处理过程    ]
        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="cpy">集合体实例</param>
        /// <param name="GroupData">群组</param>
        /// <param name="RoleTypeId">角色类型Id</param>
        /// <param name="addTitle">添加title名称</param>
        public void InitData(Company cpy, ContactGroup GroupData, short RoleTypeId, string addTitle, ContactAdapterType contactAdapterType, List<long> cpyIdList)
        {
            // cpy and GroupData are dereferenced here, so both must be non-null.
            this.SearchAddEntity = new SearchAddPerson(cpy.CompanyID, GroupData, RoleTypeId, addTitle);
            this.ContactAddEntity = new ContactAddPerson(contactAdapterType, cpyIdList);
            this.CompanyId = cpy.CompanyID;
            this.GroupId = GroupData.GroupID;
        }

        /// <summary>
        /// 获取当前登录用户的身份
        /// </summary>
        /// <returns></returns>
        public long CurrentRoleId()
        {
            // Uses the first admin role id the caller holds in this company and group. A null or
            // empty list stops the add with an OperationException, and callers show its message to
            // the user.
            List<long> roleIDs = ContactBL.GetInstance().GetGroupAdminRoleIDs(this.CompanyId, this.GroupId);
            if (roleIDs == null || roleIDs.Count <= 0)
            {
                throw new OperationException("您没有权限添加该机构下的人员。");
            }
            return roleIDs[0];
        }

        /// <summary>
        /// 创建群组成员实体类
        /// </summary>
        /// <returns></returns>
        public GrpMember CreateGrpMember()
        {
            //创建群组成员
            GrpMember grpMember = new GrpMember()
            {
                CompanyID = GetInstance().CompanyId,
                GroupID = GetInstance().GroupId,
                GroupType = GetInstance().SearchAddEntity.GroupType,
                ContactRoleTypeID = GetInstance().SearchAddEntity.RoleTypeID,
                CurrRoleID = GetInstance().CurrentRoleId(),
                ContactRoles = new List<Role>()
            };

            // Every field is read through GetInstance rather than this object. Because
            // CurrentRoleId can throw, no member is built without an admin role. ContactRoles
            // starts empty for the caller to fill.
            return grpMember;
        }

        #endregion
    }


    /// <summary>
    /// 联系人分组的部分信息
    /// </summary>
    public class ContactAddPerson
    {
        /// <summary>
        /// 所隶属机构的Id集合（这个是为了简化处理，防止一个人有多个身份时，后面增加问题！）
        /// </summary>
        public List<long> CpyIdList;

        /// <summary>
        /// 添加类型
        /// </summary>
        public int AddType { get; set; }

        /// <summary>
        /// Set by InitData. ContactAddPersonActivity uses it to choose the menu entries and passes
        /// it to the contact selector.
        /// </summary>
        public ContactAdapterType contactAdapterType;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="contactAdapterType"></param>
        /// <param name="cpyIdList"></param>
        public ContactAddPerson(ContactAdapterType contactAdapterType, List<long> cpyIdList)
        {
            this.CpyIdList = cpyIdList;
            this.contactAdapterType = contactAdapterType;
        }
    }

    /// <summary>
    /// 搜索添加角色
    /// </summary>
    public class SearchAddPerson
    {
        /// <summary>
        /// 新增角色的Id
        /// </summary>
        public short RoleTypeID { get; set; }
        /// <summary>
        /// 角色名称
        /// </summary>
        public string RoleTypeName { get; set; }
        /// <summary>
        /// title名称 （添加XXX功能中的XXX）
        /// </summary>
        public string AddTitle;

        /// <summary>
        /// 是否是添加家长
        /// </summary>
        public bool IsAddParent;

        /// <summary>
        /// 机构类型
        /// </summary>
        public ContactGroupType GroupType;

        public string GroupName;

        public SearchAddPerson(long companyId, ContactGroup GroupData, short RoleTypeId, string addTitle)
        {

            this.GroupType = GroupData.GroupType;
            this.GroupName = GroupData.GroupName;
            this.RoleTypeID = RoleTypeId;
            RoleType roType = PBBL.GetInstance().GetRoleTypeLocal(companyId, RoleTypeId);
            // Falls back to a generic label when no local role type is found. The next check maps
            // one specific role name onto that same label, so both cases show the same text.
            this.RoleTypeName = roType == null ? "人员" : roType.RoleTypeName;

            if (this.RoleTypeName.Equals("员工"))
            {
                this.RoleTypeName = "人员";
            }

            // True only when adding into a class group with the Parent role type. Other screens
            // use it to drop the own-organisation menu option and to change the progress text.
            this.IsAddParent = GroupData.GroupType == ContactGroupType.Class && RoleTypeId == (short)RoleTypeIds.Parent;
            this.AddTitle = addTitle;
        }
    }
}
