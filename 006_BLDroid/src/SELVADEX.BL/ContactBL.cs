/*
 * Holds an app-wide selection of contacts and contact groups in a static dictionary keyed by each
 * item's GetKey(). The static select, toggle, remove and clear methods change it inside a lock on
 * that dictionary and raise ContactSelectionChanged for the affected item. The selection can be
 * rebuilt from saved InfoReceive records through local DB lookups, and it can be turned back into
 * InfoReceive records, a contact list with duplicates removed and groups expanded, an SMS-invite
 * list, or a ";"-joined description. Per-instance change events and async calls that fetch groups
 * and group members from the remote API complete the class, reached through the GetInstance
 * singleton.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JG.AppCore;
using SELVADEX;

using System.Net.Http;

using System.Net.Http.Headers;

namespace SELVADEX.BL
{
    public partial class ContactBL : BLBase
    {
        private static ContactBL mContactBL;
        /// <summary>
        /// Creates the shared instance on the first call and returns that same object on every
        /// later call, so event subscriptions made through one caller are seen by all callers.
        /// </summary>
        public static ContactBL GetInstance()
        {
            if (ContactBL.mContactBL == null)
            {
                ContactBL.mContactBL = new ContactBL();
            }
            return ContactBL.mContactBL;
        }

        #region Event Section
        /// <summary>
        /// Static, so it fires for selection changes no matter which ContactBL reference a
        /// subscriber used; the args carry whether the item is now selected and the IContact
        /// involved.
        /// </summary>
        public static event EventHandler<ContactSelectionEventArgs> ContactSelectionChanged;

        /// <summary>
        /// UserFriend change event
        /// </summary>
        public event EventHandler<UserFriendChangedArgs> OnUserFriendChanged
        {
            // The add and remove accessors only forward to backing delegate fields, so the Set...
            // methods below can invoke those fields directly to raise the event.
            add { this.userFriendChangedHandler += value; }
            remove { this.userFriendChangedHandler -= value; }
        }
        /// <summary>
        /// ContactRole change event
        /// </summary>
        public event EventHandler<ContactRoleChangedArgs> OnContactRoleChanged
        {
            add { this.contactRoleChangedHandler += value; }
            remove { this.contactRoleChangedHandler -= value; }
        }
        /// <summary>
        /// ContactGroup change event
        /// </summary>
        public event EventHandler<ContactGroupChangedArgs> OnContactGroupChanged
        {
            add { this.contactGroupChangedHandler += value; }
            remove { this.contactGroupChangedHandler -= value; }
        }
        /// <summary>
        /// ContactGroupAdmin change event
        /// </summary>
        public event EventHandler<ContactGroupAdminChangedArgs> OnContactGroupAdminChanged
        {
            add { this.contactGroupAdminChangedHandler += value; }
            remove { this.contactGroupAdminChangedHandler -= value; }
        }
        /// <summary>
        /// ContactGroupAndContact change event
        /// </summary>
        public event EventHandler<ContactGroupAndContactChangedArgs> OnContactGroupAndContactChanged
        {
            add { this.contactGroupAndContactChangedHandler += value; }
            remove { this.contactGroupAndContactChangedHandler -= value; }
        }
        /// <summary>
        /// ContactParent change event
        /// </summary>
        public event EventHandler<ContactParentChangedArgs> OnContactParentChanged
        {
            add { this.contactParentChangedHandler += value; }
            remove { this.contactParentChangedHandler -= value; }
        }
        /// <summary>
        /// Company change event
        /// </summary>
        public event EventHandler<CompanyChangedArgs> OnCompanyChanged
        {
            add { this.companyChangedHandler += value; }
            remove { this.companyChangedHandler -= value; }
        }
        
        /// <summary>
        /// Set Company change event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void SetOnCompanyChanged(Object sender = null, CompanyChangedArgs args = null)
        {
            // A null args object returns without notifying anyone, so a caller must build
            // CompanyChangedArgs for subscribers to hear anything.
            if (args == null)
            {
                return;
            }
            if (this.companyChangedHandler != null)
            {
                this.companyChangedHandler(sender, args);
            }
        }
        
        /// <summary>
        /// Set UserFriend change event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void SetOnUserFriendChanged(Object sender = null, UserFriendChangedArgs args = null)
        {
            // Same rule as SetOnCompanyChanged: null args is ignored, and no subscribers means
            // nothing is called.
            if (args == null)
            {
                return;
            }
            if (this.userFriendChangedHandler != null)
            {
                this.userFriendChangedHandler(sender, args);
            }
        }

        #endregion

        #region ContactSelectionData Section
        public static Boolean IsContactSelected(IContactSelection contact)
        {
            // Reads the dictionary without taking the selection lock, unlike the methods that
            // change it.
            String strKey = contact.GetKey();
            return ContactBL.mContactSelectionData.ContainsKey(strKey);
        }
        public static void SetSingleContactSelection(Object sender, IContactSelection iContactSelection, IContact iContact)
        {
            lock (ContactBL.mContactSelectionData)
            {
                // Clearing first makes this a single selection, and it means Add cannot meet an
                // existing key. Items dropped by the clear get no deselect event; only the new
                // item is reported, with selected = true.
                ContactBL.mContactSelectionData.Clear();
                String key = iContactSelection.GetKey();
                ContactBL.mContactSelectionData.Add(key, iContact);

                //event trigger
                if (ContactBL.ContactSelectionChanged != null)
                {
                    ContactBL.ContactSelectionChanged(sender, new ContactSelectionEventArgs(true, iContact));
                }
            }
        }
        public static void SwitchContactSelection(Object sender, IContactSelection iContactSelection, IContact iContact)
        {
            lock (ContactBL.mContactSelectionData)
            {
                String key = iContactSelection.GetKey();
                Boolean isHasKey = ContactBL.mContactSelectionData.ContainsKey(key);
                if (isHasKey)
                {
                    ContactBL.mContactSelectionData.Remove(key);
                }
                else
                {
                    ContactBL.mContactSelectionData.Add(key, iContact);
                }
                //Event trigger
                if (ContactBL.ContactSelectionChanged != null)
                {
                    // The new state is the opposite of the old one. If the key was absent it is
                    // added and the event says true; if it was present it is removed and the event
                    // says false.
                    Boolean isSelect = !isHasKey;
                    ContactBL.ContactSelectionChanged(sender, new ContactSelectionEventArgs(isSelect, iContact));
                }
            }
        }
        public static void ClearContactSelection(Object sender)
        {
            lock (ContactBL.mContactSelectionData)
            {
                // An empty selection returns at once and raises no events.
                if (ContactBL.mContactSelectionData.Count <= 0)
                {
                    return;
                }
                // Walks from the last index down and removes by key, so no enumerator is active
                // over the dictionary while it changes. Each removed item raises its own deselect
                // event, still inside the lock.
                for (int i = ContactBL.mContactSelectionData.Count - 1; i >= 0; i--)
                {
                    var kv = ContactBL.mContactSelectionData.ElementAt(i);
                    ContactBL.mContactSelectionData.Remove(kv.Key);
                    //Event trigger
                    if (ContactBL.ContactSelectionChanged != null)
                    {
                        Boolean isSelect = false;
                        ContactBL.ContactSelectionChanged(sender, new ContactSelectionEventArgs(isSelect, kv.Value));
                    }
                }
            }
        }
        public static void RemoveContractSelectionItem(Object sender, IContactSelection iContactSelection, IContact iContact)
        {
            lock (ContactBL.mContactSelectionData)
            {
                String key = iContactSelection.GetKey();
                Boolean isHasKey = ContactBL.mContactSelectionData.ContainsKey(key);
                if (isHasKey)
                {
                    ContactBL.mContactSelectionData.Remove(key);
                }
                //Event trigger
                if (ContactBL.ContactSelectionChanged != null)
                {
                    // The deselect event fires even when the key was not in the selection, so
                    // listeners may get false for an item that was never selected.
                    ContactBL.ContactSelectionChanged(sender, new ContactSelectionEventArgs(false, iContact));
                }
            }
        }
        public static void UpdateContactSelectionDataByInfo(List<InfoReceive> lstInfoRecieve)
        {
            // A fresh dictionary is filled and then swapped in by reference at the end, so the old
            // selection is replaced in one assignment and not emptied in place. No
            // ContactSelectionChanged events are raised for this rebuild.
            Dictionary<String, IContact> dicData = new Dictionary<String, IContact>();

            // A null or empty list leaves an empty selection.
            if (lstInfoRecieve == null || lstInfoRecieve.Count == 0)
            {
                ContactBL.mContactSelectionData = dicData;
                return;
            }
            IContact iContact;
            // Both lookups run under DB.LockObject. This lock is separate from the selection lock
            // the other methods use.
            lock (DB.LockObject)
            {
                foreach (InfoReceive infoReceive in lstInfoRecieve)
                {
                    ContactGroupType infoReceiveType = infoReceive.ReceiveTypeID;
                    //判断接收人类型来源，家长还是员工
                    switch (infoReceiveType)
                    {
                        // Single staff, parent and student receivers name one person, so they are
                        // looked up in Contact by company, RoleID = ReceiveID and role type. Every
                        // other receiver type is treated as a group.
                        case ContactGroupType.SingleStaff:
                        case ContactGroupType.SchSingleParent:
                        case ContactGroupType.SchSingleStudent:
                            //查询联系人
                            iContact = DB.Main.Query<Contact>("select * from Contact where CompanyID = ? and RoleID = ? and RoleTypeID = ?",
                                                                    infoReceive.CompanyID,
                                                                    infoReceive.ReceiveID,
                                                                    infoReceive.RoleTypeID).FirstOrDefault();
                            break;
                        default:
                            //查询联系群组
                            iContact = DB.Main.Query<ContactGroup>("select * from ContactGroup where CompanyID = ? and GroupType = ? and GroupID = ? and CurrRoleTypeID = ?",
                                                                        infoReceive.CompanyID,
                                                                        infoReceive.ReceiveTypeID,
                                                                        infoReceive.ReceiveID,
                                                                        infoReceive.RoleTypeID).FirstOrDefault();
                            break;
                    }
                    // Receivers with no matching local row are skipped. Two receivers that resolve
                    // to the same key would make Add throw.
                    if (iContact != null)
                    {
                        dicData.Add(iContact.GetKey(), iContact);
                    }
                }
            }
            ContactBL.mContactSelectionData = dicData;
        }
        #endregion




        /// <summary>
        /// Turns the selection into InfoReceive records: one per group and one per single contact.
        /// Entries of any other data type are skipped.
        /// </summary>
        public List<InfoReceive> GetInfoReceiveListFromContactSelection()
        {
            List<InfoReceive> lstResult = new List<InfoReceive>();
            if (ContactBL.mContactSelectionData.Count == 0)
            {
                return lstResult;
            }

            //所需角色类型
            List<RoleType> lstRoleType = null;
            foreach (KeyValuePair<String, IContact> kvData in ContactBL.mContactSelectionData)
            {
                if (kvData.Value.GetDataType() == ContactSelectionType.ContactGroup)
                {
                    ContactGroup contactGroup = (ContactGroup)kvData.Value;
                    // The role-type list is cached across loop iterations and reloaded only when
                    // it is empty or its first entry belongs to a different company than this
                    // group. Example: three groups from the same company cause one
                    // GetRoleTypeListLocal call.
                    if (lstRoleType == null
                        || lstRoleType.Count == 0
                        || lstRoleType[0].CompanyID != contactGroup.CompanyID)
                    {
                        lstRoleType = PBBL.GetInstance().GetRoleTypeListLocal(contactGroup.CompanyID);
                    }
                    InfoReceive infoReceverData = new InfoReceive()
                    {
                        CompanyID = contactGroup.CompanyID,
                        ReceiveTypeID = contactGroup.GroupType,
                        ReceiveID = contactGroup.GroupID,
                        RoleTypeID = contactGroup.ContactRoleTypeID,
                        ReceiveName = contactGroup.GroupName
                    };
                    // The role-type name is added to the group name only when the company has more
                    // than one role type. Example: group "Class 1" whose role type is named
                    // "Parent" becomes "Class 1[Parent]".
                    if (lstRoleType != null && lstRoleType.Count > 1)
                    {
                        var typeInfo = lstRoleType.Find(n => n.RoleTypeID == contactGroup.ContactRoleTypeID);
                        if (typeInfo != null && !String.IsNullOrEmpty(typeInfo.RoleTypeName))
                        {
                            infoReceverData.ReceiveName += ("[" + typeInfo.RoleTypeName + "]");
                        }
                    }
                    lstResult.Add(infoReceverData);
                }
                else if (kvData.Value.GetDataType() == ContactSelectionType.Contact)
                {
                    Contact contact = (Contact)kvData.Value;

                    // A single contact's receiver type depends only on its role type. Student maps
                    // to SchSingleStudent, and anything else maps to SchSingleParent.
                    InfoReceive infoReceverData = new InfoReceive()
                    {
                        CompanyID = contact.CompanyID,
                        ReceiveTypeID = contact.RoleTypeID == (short)RoleTypeIds.Student ? ContactGroupType.SchSingleStudent : ContactGroupType.SchSingleParent,
                        ReceiveID = contact.RoleID,
                        RoleTypeID = contact.RoleTypeID,
                        ReceiveName = contact.RoleName
                    };
                    lstResult.Add(infoReceverData);
                }
            }
            return lstResult;
        }



        /// <summary>
        /// Builds the people behind the selection. Groups are expanded through
        /// GetContactListByGroudIDLocal with ContactSourceType.Contact. Contacts are unique by
        /// UserID, and the first occurrence is kept, so a person selected directly and through a
        /// group appears once.
        /// </summary>
        public List<Contact> GetContactListFromContactSelection()
        {
            List<Contact> lstContact = new List<Contact>();
            if (ContactBL.mContactSelectionData.Count == 0)
            {
                return lstContact;
            }
            foreach (KeyValuePair<String, IContact> kvData in ContactBL.mContactSelectionData)
            {
                if (kvData.Value.GetDataType() == ContactSelectionType.Contact)
                {
                    Contact contact = (Contact)kvData.Value;
                    // FindIndex scans the whole result for each candidate, so the cost grows with
                    // the square of the number of contacts.
                    if (lstContact.FindIndex(n => n.UserID == contact.UserID) < 0)
                    {
                        lstContact.Add(contact);
                    }
                }
                else if (kvData.Value.GetDataType() == ContactSelectionType.ContactGroup)
                {
                    ContactGroup contactGroup = (ContactGroup)kvData.Value;
                    List<Contact> lstGroupContact = GetInstance().GetContactListByGroudIDLocal(contactGroup.GroupID, contactGroup.ContactRoleTypeID, ContactSourceType.Contact);

                    if (lstGroupContact != null && lstGroupContact.Count > 0)
                    {
                        foreach (var contact in lstGroupContact)
                        {
                            if (lstContact.FindIndex(item => item.UserID == contact.UserID) < 0)
                            {
                                lstContact.Add(contact);
                            }
                        }
                    }
                }
            }
            return lstContact;
        }



        /// <summary>
        /// Same expansion and UserID de-duplication as GetContactListFromContactSelection, but
        /// groups are loaded with ContactSourceType.SmsInvite and contacts without a mobile number
        /// are dropped.
        /// </summary>
        public List<Contact> GetInviteContactListFromContactSelection()
        {
            List<Contact> lstContact = new List<Contact>();
            if (ContactBL.mContactSelectionData.Count == 0)
            {
                return lstContact;
            }
            foreach (KeyValuePair<String, IContact> kvData in ContactBL.mContactSelectionData)
            {
                if (kvData.Value.GetDataType() == ContactSelectionType.Contact)
                {
                    Contact contact = (Contact)kvData.Value;
                    // A contact with an empty MobileNo is left out here. If the same UserID later
                    // arrives with a number, that later copy can still be added.
                    if (!String.IsNullOrEmpty(contact.MobileNo)
                        && lstContact.FindIndex(n => n.UserID == contact.UserID) < 0)
                    {
                        lstContact.Add(contact);
                    }
                }
                else if (kvData.Value.GetDataType() == ContactSelectionType.ContactGroup)
                {
                    ContactGroup contactGroup = (ContactGroup)kvData.Value;
                    List<Contact> lstGroupContact = GetInstance().GetContactListByGroudIDLocal(contactGroup.GroupID, contactGroup.ContactRoleTypeID, ContactSourceType.SmsInvite);

                    if (lstGroupContact != null && lstGroupContact.Count > 0)
                    {
                        foreach (var contact in lstGroupContact)
                        {
                            if (!String.IsNullOrEmpty(contact.MobileNo) 
                                && lstContact.FindIndex(item => item.UserID == contact.UserID) < 0)
                            {
                                lstContact.Add(contact);
                            }
                        }
                    }
                }
            }
            return lstContact;
        }




        /// <summary>
        /// Joins the ReceiveName of each entry from GetInfoReceiveListFromContactSelection, trimmed
        /// and separated by ";". Entries with empty names are skipped. Example: names "A", "", "B "
        /// give "A;B".
        /// </summary>
        public String InfoReceiveDesc()
        {
            String lstDesc = String.Empty;
            List<InfoReceive> lstData = GetInfoReceiveListFromContactSelection();
            foreach (InfoReceive item in lstData)
            {
                // The separator is added only between names, never before the first one.
                if (!String.IsNullOrEmpty(lstDesc) && !String.IsNullOrEmpty(item.ReceiveName))
                {
                    lstDesc += ";";
                }
                if (!String.IsNullOrEmpty(item.ReceiveName))
                {
                    lstDesc += item.ReceiveName.Trim();
                }
            }
            return lstDesc;
        }

        #region append 180413
        public async System.Threading.Tasks.Task<Boolean> GetContactGroupAndContactsAsync(float initProgress, float totalProgress)
        {
            // Companies are read from the local Company table. Each company's groups and contacts
            // are then fetched one after another, each awaited before the next starts.
            List<Company> lstCompany = DB.Main.Query<Company>("select * from Company");
            // A null or empty company list means no fetches, and the method still returns true. An
            // exception from a fetch propagates out of the method.
            int count = lstCompany != null ? lstCompany.Count : 0;
            for (int i = 0; i < count; i++)
            {
                var progress = initProgress + totalProgress * i / count;
                await this.GetContactGroupListAndContactsByCompanyIDAsync(lstCompany[i].CompanyID);
            }
            return true;
        }
        #endregion

        #region API Section
        /// <summary>
        /// Get contact group
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="contactGroupType"></param>
        /// <param name="groupID"></param>
        /// <param name="triggerEvent"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<APITResult<List<ContactGroup>>> GetContactGroupAsync(Int64 companyID, ContactGroupType contactGroupType, Int64 groupID, Boolean triggerEvent = true)
        {
            // Every request carries the current user's account ID and session key from UserBL, so
            // the user must be signed in before this is called.
            String apiURL = DBConfig.mBaseAPIURL + "/GetContactGroup";
            Domain.Contact.GetContactGroupArgs args = new Domain.Contact.GetContactGroupArgs
            {
                CompanyID = companyID,
                AccountID = UserBL.GetInstance().UserAccountID,
                SessionKey = UserBL.GetInstance().SessionKey,
                GroupType = contactGroupType,
                GroupID = groupID
            };
            // The API result is returned unchanged; this method does not write to the local DB or
            // raise any event.
            APITResult<List<ContactGroup>> apiResult = await Utils.APIInvoke<List<ContactGroup>>(apiURL, args);
            return apiResult;
        }



        public async System.Threading.Tasks.Task<APIResult> GetContactGroupAndContact(Int64 companyID, ContactGroupType contactGroupType, Int64 groupID)
        {
            // Requests the members of one group from the GetContactGroupContactList endpoint,
            // using the same session fields as GetContactGroupAsync.
            String apiURL = DBConfig.mBaseAPIURL + "/GetContactGroupContactList";
            Domain.Contact.GetContactListByGroupArgs args = new Domain.Contact.GetContactListByGroupArgs
            {
                CompanyID = companyID,
                AccountID = UserBL.GetInstance().UserAccountID,
                SessionKey = UserBL.GetInstance().SessionKey,
                GroupType = contactGroupType,
                GroupID = groupID
            };
            // The typed result holding the contact list is returned as APIResult, so a caller that
            // needs the contacts must treat it as APITResult<List<Contact>>.
            APITResult<List<Contact>> apiResult = await Utils.APIInvoke<List<Contact>>(apiURL, args);
            return apiResult;
        }


        #endregion
    }
}
