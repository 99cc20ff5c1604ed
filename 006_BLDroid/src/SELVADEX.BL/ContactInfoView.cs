/*
 * Holds the parameters of the contact view being shown and decides whether that contact can be
 * edited. InitValue builds a populated instance and stores it in a private static field. Instance
 * returns that field, creating an empty one if nothing is stored, and Dispose clears it. Callers
 * that need real values must call InitValue before Instance; otherwise Instance returns an object
 * with default properties. The edit check exists as an instance method over the stored values and
 * as two static overloads that take the IDs, or a group and a contact, directly.
 */
using System.Collections.Generic;
using JG.AppCore;

namespace SELVADEX.BL
{
    public class ContactInfoView
    {
        #region 属性
	        /// <summary>
	        /// 查看类型
	        /// </summary>
	        public ContactInfoViewType ViewType { get; set; }

            /// <summary>
            /// 公司id
            /// </summary>
            public long CompanyID { get; set; }

            /// <summary>
            /// 群组id
            /// </summary>
            public long GroupID { get; set; }

            /// <summary>
            /// 群组类型
            /// </summary>
            public ContactGroupType GroupType { get; set; }
            /// <summary>
            /// 用户id
            /// </summary>
            public long UserID { get; set; }
            /// <summary>
            /// 角色id
            /// </summary>
            public long RoleID { get; set; }

            /// <summary>
            /// 联系人角色类型
            /// </summary>
            public short RoleTypeID { get; set; }

            /// <summary>
            /// 当前角色类型
            /// </summary>
            public short CurrRoleTypeID { get; set; }

            /// <summary>
            /// 联系人角色类型(兼容帮联系过来的档案)
            /// </summary>
            public short ContactRoleTypeID { get; set; }

            /// <summary>
            /// 公司名称
            /// </summary>
            public string CompanyName { get; set; }

            /// <summary>
            /// 群名称
            /// </summary>
            public string GroupName { get; set; }
            /// <summary>
            /// 当前联系人
            /// </summary>
            public IContact IContact { get; set; }
        #endregion


        #region 静态变量
            /// <summary>
            /// 单例
            /// </summary>
            private static ContactInfoView instace = null;

            /// <summary>
            /// 初始化
            /// </summary>
            public static void InitValue(ContactInfoViewType viewType,long companyID,long groupID,ContactGroupType groupType,long userID,long roleID,short roleTypeID,short currRoleTypeID,short contactRoleTypeID,string companyName,string groupName,IContact contact)
            {                
                // Replaces whatever instance was stored before. If viewType is None, the
                // constructor throws OperationException before the assignment, so the previously
                // stored instance stays in place.
                instace = new ContactInfoView(viewType, companyID, groupID, groupType, userID, roleID, roleTypeID, currRoleTypeID, contactRoleTypeID, companyName, groupName, contact);
            }
        #endregion

        #region 构造函数
        
            /// <summary>
            /// 构造方法
            /// </summary>
            private ContactInfoView()
            { 
            }


            private ContactInfoView(ContactInfoViewType viewType, long companyID, long groupID, ContactGroupType groupType, long userID, long roleID, short roleTypeID, short currRoleTypeID, short contactRoleTypeID, string companyName, string groupName, IContact contact)            
            { 
                // None is rejected, so an instance built through InitValue always carries a real
                // view type; the exception propagates out of InitValue to its caller.
                if(viewType== ContactInfoViewType.None){
                    this.ViewType = viewType;
                    throw new OperationException("初始化失败");    
                }

                this.ViewType = viewType;
                this.CompanyID = companyID;
                this.GroupID = groupID;
                this.GroupType = groupType;
                this.UserID = userID;
                this.RoleID = roleID;
                this.RoleTypeID = roleTypeID;
                this.CurrRoleTypeID = currRoleTypeID; 
                this.ContactRoleTypeID = contactRoleTypeID;
                this.CompanyName = companyName;
                this.GroupName = groupName;
                this.IContact = contact;
            }
        #endregion
        #region 公有方法
        /// <summary>
        /// Creates an instance lazily through the private parameterless constructor, so IDs are 0
        /// and strings and IContact are null until InitValue replaces it.
        /// </summary>
        public static ContactInfoView Instance()
        {
            if (instace == null)
            { 
                instace = new ContactInfoView();
            }
            return instace;
        }

        /// <summary>
        /// Clears the stored instance, so the next Instance call creates a fresh empty one instead
        /// of returning the previous contact's data.
        /// </summary>
        public static void Dispose()
        { 
            instace = null;
        }
        /// <summary>
        /// 是否能够修改联系人
        /// </summary>
        /// <returns></returns>
        public bool IsCanModifyContact()
        {
            // Evaluates the stored values through the static ID-based overload, so the result
            // matches calling that overload directly with the same fields.
            return CanModifyContact(this.ViewType, this.CompanyID, this.GroupID, UserID, this.RoleID);
        }

        /// <summary>
        /// 是否能够修改联系人
        /// </summary>
        /// <returns></returns>
        public static bool CanModifyContact(ContactInfoViewType viewType,ContactGroup contactGroup,IContact contact)
        {
            bool ret = false;
            if(viewType == ContactInfoViewType.Contact)
            {
                //是否是管理员
                List<long> groupAdminRoleIDs = ContactBL.GetInstance().GetGroupAdminRoleIDs(contactGroup.CompanyID ,contactGroup.GroupID);
                // Editing is allowed only for a Contact view when the group has at least one admin
                // role ID and the contact is role-only: user ID 0 but a positive role ID. For
                // example, admin list [5], user ID 0 and role ID 12 give true; user ID 7 gives
                // false; a null or empty admin list gives false.
                if(groupAdminRoleIDs != null && groupAdminRoleIDs.Count >0 && contact.GetUserID()==0 && contact.GetRoleID()>0)
                {
                    ret = true;
                }
            } 
            return ret;
        }
        /// <summary>
        /// 是否能够修改联系人
        /// </summary>
        /// <returns></returns>
        public static bool CanModifyContact(ContactInfoViewType viewType,long companyId,long grouid,long userid,long roleid)
        {
            bool ret = false;
            if(viewType == ContactInfoViewType.Contact)
            {
                //是否是管理员
                List<long> groupAdminRoleIDs = ContactBL.GetInstance().GetGroupAdminRoleIDs(companyId ,grouid);
                // Same rule as the group/contact overload, with the IDs passed in. The admin role
                // list is only tested for being non-null and non-empty; its entries are not
                // compared with roleid.
                if(groupAdminRoleIDs != null && groupAdminRoleIDs.Count >0 && userid == 0 && roleid>0)
                {
                    ret = true;
                }
            } 
            return ret;
        }
        #endregion
    }
}
