/*
 * Builds an expandable list of contacts or contact groups from local data, grouped by index key
 * strings. The constructor fills dataList: for a contact source it loads contacts for the given id
 * and role type, and for other sources it goes through FilterGroupData, which loads contact
 * groups. The edit type decides two things: which ContactSourceType the business layer is queried
 * with, and whether child rows get a checkbox wired to ContactBL.SwitchContactSelection. The list
 * view reads dataList through GroupCount, GetChildrenCount and the view methods, and callers use
 * GetItem, GetIndexByFilter and GetDataSource. Rows keep their holder objects in the view's Tag so
 * recycled rows can reuse them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Widget;
using Android.Runtime;
using SELVADEX.BL;
using Android.Views;
using Android.Content;

namespace SELVADEX.APP
{
    public class ContactOrGroupSelectAdapter : BaseExpandableListAdapter
    {
        /// <summary>
        /// One entry per list group: GroupName is the index key shown in the group header, and
        /// ElementList holds that group's child rows.
        /// </summary>
        private List<ContactGroupElement<IContact>> dataList;

        /// <summary>
        /// Id passed to the ContactBL local queries when the list is built.
        /// </summary>
        private long dataID;

        private Context context;

        private LayoutInflater inflater;

        private ContactSourceTypeDroid dataType;

        /// <summary>
        /// Selects the ContactSourceType queried and whether rows are multi-select.
        /// </summary>
        private ContactAdapterType editType;



        public ContactOrGroupSelectAdapter(Context context, long id, ContactAdapterType editType, ContactSourceTypeDroid dataType, short roleTypeId)
        {
            this.context = context;
            this.inflater = LayoutInflater.From(context);
            this.dataType = dataType;
            this.editType = editType;
            this.dataID = id;
            // Must run last, because InitDatas reads dataType, editType and dataID set above.
            this.InitDatas(roleTypeId);
        }



        private void InitDatas( short roleTypeId)
        {
            // The list is created before FilterGroupData is called, because that method calls
            // Clear on it.
            this.dataList = new List<ContactGroupElement<IContact>>();
            // Any non-Contact type goes to FilterGroupData, which returns early unless the type is
            // ContactGroup, so other types leave the list empty.
            if (this.dataType != ContactSourceTypeDroid.Contact)
            {
                this.FilterGroupData(roleTypeId);
            }
            else
            {

                // Contacts are read from Cpy by default and from CheckCompanys only for SmsInvite.
                ContactSourceType sourceType = ContactSourceType.Cpy;
                if (this.editType == ContactAdapterType.SmsInvite)
                {
                    sourceType = ContactSourceType.CheckCompanys;
                }
                Dictionary<string, List<Contact>> datas = ContactBL.GetInstance().GetContactIndexLocal(this.dataID, roleTypeId, sourceType);
                // A null or empty result leaves dataList empty, so GroupCount is 0 and nothing is
                // shown.
                if (datas == null || !datas.Keys.Any())
                {
                    return;
                }

                foreach (string key in datas.Keys)
                {
                    ContactGroupElement<IContact> child = new ContactGroupElement<IContact>();
                    child.GroupName = key;
                    // Converts List<Contact> to List<IContact> so contacts and groups share one
                    // element type.
                    child.ElementList = datas[key].SubTypeToParentType<Contact, IContact>();
                    child.SourceType = ContactSourceTypeDroid.Contact;
                    this.dataList.Add(child);
                }
            }
        }


        /// <summary>
        /// 根据角色筛选分组数据
        /// </summary>
        /// <param name="roleTypeid">筛选角色ID</param>
        public void FilterGroupData(short roleTypeid)
        {
            // Only ContactGroup sources are rebuilt; for any other source the current list is left
            // as it is.
            if (this.dataType != ContactSourceTypeDroid.ContactGroup)
            {

                return;
            }

            // Cleared before querying, so a refilter that finds nothing shows no groups rather
            // than stale ones.
            this.dataList.Clear();
            Dictionary<string, List<ContactGroup>> datas = null;

            // Maps the edit type to a source, for example SendPM or ForwordToPm gives Friends and
            // CompanyAddTeacher gives CompanyContactGroup; any type not listed falls through to
            // Cpys.
            ContactSourceType sourceType = ContactSourceType.Cpy;

            if (this.editType == ContactAdapterType.AddressList || this.editType == ContactAdapterType.AddGroupMaster)
            {
                sourceType = ContactSourceType.Cpy;
            }
            else if (this.editType == ContactAdapterType.SmsInvite)
            {
                sourceType = ContactSourceType.CheckCompanys;
            }
            else if(this.editType == ContactAdapterType.SendPM || this.editType == ContactAdapterType.ForwordToPm)
            {
                sourceType = ContactSourceType.Friends;
            }
            else if (this.editType == ContactAdapterType.UnionSchollAddPerson)
            {
                sourceType = ContactSourceType.Alliance;
            }
            else if (this.editType == ContactAdapterType.CompanyAddPerson || this.editType == ContactAdapterType.CompanyAddTeacher)
            {
                sourceType = ContactSourceType.CompanyContactGroup;
            }
            else 
            {
                sourceType = ContactSourceType.Cpys;
            }

            datas = ContactBL.GetInstance().GetContactGroupIndexLocal(this.dataID, roleTypeid, sourceType);
            if (datas == null || !datas.Keys.Any())
            {
                return;
            }

            foreach (string key in datas.Keys)
            {
                ContactGroupElement<IContact> child = new ContactGroupElement<IContact>();
                child.GroupName = key;
                child.SourceType = ContactSourceTypeDroid.ContactGroup;
                child.ElementList = datas[key].SubTypeToParentType<ContactGroup, IContact>();
                this.dataList.Add(child);
            }
        }


        public int GetIndexByFilter(string filter)
        {
            // Returns the position of the first group whose name contains the filter, or -1 if
            // none does; the index bar uses this to scroll.
            return dataList.FindIndex(n => n.GroupName.Contains(filter));
        }

        
        public List<ContactGroupElement<IContact>> GetDataSource()
        {
            // Never returns null, so callers can iterate the result directly.
            return this.dataList == null ? new List<ContactGroupElement<IContact>>() : this.dataList;
        }

        /// <summary>
        /// 获取item对应的数据源对象
        /// </summary>
        /// <param name="groupPosition">groupIndex</param>
        /// <param name="childPosition">childIndex</param>
        /// <returns>返回子级数据源对象</returns>
        public IContact GetItem(int groupPosition, int childPosition)
        {
            // Positions are not range-checked; invalid indexes throw from List indexing.
            return this.dataList[groupPosition].ElementList[childPosition];
        }



        public override Java.Lang.Object GetChild(int groupPosition, int childPosition)
        {
            // Row data is fetched through GetItem instead, so no Java object is returned here.
            return null;
        }

        public override long GetChildId(int groupPosition, int childPosition)
        {
            // Ids are just the child's position within its group.
            return childPosition;
        }

        public override int GetChildrenCount(int groupPosition)
        {
            return this.dataList[groupPosition].ElementList.Count;
        }

        private bool isMultiSelect()
        {

            // Rows get checkboxes for these entry types; SmsInvite counts only when listing
            // contacts, so SmsInvite over contact groups is single-select.
            if (this.editType == ContactAdapterType.SendInfo || this.editType == ContactAdapterType.SendInfoByCompany || 
                this.editType == ContactAdapterType.ForwordToInfo || (this.editType == ContactAdapterType.SmsInvite && this.dataType==ContactSourceTypeDroid.Contact)||
                this.editType == ContactAdapterType.UnionSchollAddPerson || this.editType== ContactAdapterType.CompanyAddPerson)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        public override View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent)
        {
            ContactChildHolder holder = null;
            if (convertView == null)
            {
                convertView = this.inflater.Inflate(Resource.Layout.city_contact_or_group_child_item, null);

                // The holder type is chosen once, at inflate time. The reuse branch below casts
                // the Tag using the same test, which holds because editType and dataType are only
                // set in the constructor.
                if (this.isMultiSelect())
                {
                    holder = new ContactSelectChildHolder();
                    ContactSelectChildHolder selectHolder = (ContactSelectChildHolder)holder;
                    selectHolder.SelectedCheck = convertView.FindViewById<CheckBox>(Resource.Id.selectedChkBox);
                    //默认显示复选框
                    selectHolder.SelectedCheck.Visibility = ViewStates.Visible;
                    // The listener captures the element at this position and passes it as both
                    // arguments.
                    selectHolder.SelectedCheck.SetOnClickListener(new CheckBoxClick(this,
                        this.dataList[groupPosition].ElementList[childPosition],
                        this.dataList[groupPosition].ElementList[childPosition]));
                }
                else
                {
                    holder = new ContactChildHolder();
                }
                holder.ContactPic = convertView.FindViewById<ImageView>(Resource.Id.roundAvatarItem);
                holder.UserName = convertView.FindViewById<TextView>(Resource.Id.realnameTxt);
                holder.RemarkName = convertView.FindViewById<TextView>(Resource.Id.tvRemarkName);
                holder.DevState = convertView.FindViewById<TextView>(Resource.Id.tvDevState);
                holder.OtherRoleTag = convertView.FindViewById<TextView>(Resource.Id.otherRoleTag);
                holder.RightArrow = convertView.FindViewById<TextView>(Resource.Id.rightTxt);
                convertView.Tag = holder;
            }
            else
            {
                // A recycled row gets a fresh listener so its checkbox toggles the item it now
                // shows, not the one it was first created for.
                if (this.isMultiSelect())
                {
                    holder = (ContactSelectChildHolder)convertView.Tag;
                    ((ContactSelectChildHolder)holder).SelectedCheck.SetOnClickListener(new CheckBoxClick(this,
                        this.dataList[groupPosition].ElementList[childPosition],
                        this.dataList[groupPosition].ElementList[childPosition]));
                }
                else
                {
                    holder = (ContactChildHolder)convertView.Tag;
                }
            }
            // Positions are refreshed on every bind because a holder may move between rows.
            holder.GroupPosition = groupPosition;
            holder.ChildPosition = childPosition;
            holder.SetValue(this.dataList[groupPosition].ElementList[childPosition], this.editType);
            return convertView;
        }

        /// <summary>
        /// 复选框选择切换事件
        /// </summary>
        private class CheckBoxClick : Java.Lang.Object, View.IOnClickListener
        {
            private ContactOrGroupSelectAdapter contactOrGroupSelectAdapter;
            private IContact contact1;
            private IContact contact2;
            //构造传参
            public CheckBoxClick(ContactOrGroupSelectAdapter contactOrGroupSelectAdapter, IContact contact1, IContact contact2)
            {
                this.contactOrGroupSelectAdapter = contactOrGroupSelectAdapter;
                this.contact1 = contact1;
                this.contact2 = contact2;
            }
            //实现接口中的方法
            public void OnClick(View v)
            {
                // Applies the same selection switch that a tap on the row does in the fragment.
                ContactBL.SwitchContactSelection(this.contactOrGroupSelectAdapter, this.contact1, this.contact2);
            }
        }




        public override Java.Lang.Object GetGroup(int groupPosition)
        {
            return this.dataList[groupPosition];
        }

        public override long GetGroupId(int groupPosition)
        {
            // Group ids are the group positions.
            return groupPosition;
        }


        public override View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent)
        {

            ContactGroupHolder holder = null;
            if (convertView == null)
            {
                holder = new ContactGroupHolder();
                convertView = this.inflater.Inflate(Resource.Layout.city_contact_or_group_group_item, null);
                holder.GroupName = convertView.FindViewById<TextView>(Resource.Id.groupNameTxt);
                convertView.Tag = holder;

            }
            else
            {
                holder = (ContactGroupHolder)convertView.Tag;
            }
            // The header shows the index key for the group.
            holder.GroupName.Text = this.dataList[groupPosition].GroupName;

            return convertView;

        }

        public override int GroupCount
        {
            // Reads dataList directly, so the count follows any FilterGroupData rebuild once the
            // list view is notified.
            get { return this.dataList.Count; }
        }

        public override bool HasStableIds
        {
            get { return true; }
        }

        public override bool IsChildSelectable(int groupPosition, int childPosition)
        {
            // Every child is selectable, so the list raises ChildClick for each row.
            return true;
        }
    }



}
