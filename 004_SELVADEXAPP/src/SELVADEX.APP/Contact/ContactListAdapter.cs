/*
 * Expandable list adapter that shows contacts in named groups, with one header row per
 * ContactGroupElement and one child row per entry of its ElementList. Row views are inflated once
 * and keep their view holders in the view Tag, so recycled views are only rebound to new data. The
 * edit type chosen at construction decides the row kind: SendInfo and SendInfoByCompany rows get a
 * visible check box whose clicks go through ContactBL.SwitchContactSelection, and all other types
 * get plain rows.
 */
namespace SELVADEX.APP
{
    using System;
    using System.Collections.Generic;
    using Android.App;
    using Android.Content;
    using Android.OS;
    using Android.Runtime;
    using Android.Views;
    using Android.Widget;
    using SELVADEX.BL;
    using BasedComs.Droid.ToolTips;
    using JG.AppCore;

    public class ContactListAdapter : BaseExpandableListAdapter
    {
        private List<ContactGroupElement<IContact>> dataList;
        private long dataID;
        private Context context;
        private LayoutInflater inflater;
        private ContactSourceTypeDroid dataType;
        private ContactAdapterType editType;

        /// <summary>
        /// editType is fixed here for the adapter's lifetime, and the holder casts in GetChildView
        /// rely on that. The list is stored as given; unlike in ChangeData, null is not replaced.
        /// </summary>
        public ContactListAdapter(Context context, List<ContactGroupElement<IContact>> dataList, ContactAdapterType editType = ContactAdapterType.AddressList)
        {
            this.context = context;
            inflater = LayoutInflater.From(context);
            this.editType = editType;
            this.dataList = dataList;
        }

        public string GetGroupName(int groupPosition)
        {
            return this.dataList[groupPosition].GroupName;
        }

        public IContact GetChildItem(int groupPosition, int childPosition)
        {
            return this.dataList[groupPosition].ElementList[childPosition];
        }

        /// <summary>
        /// Only swaps the reference, mapping null to an empty list so that GroupCount reads 0;
        /// redrawing the list is left to the caller.
        /// </summary>
        public void ChangeData(List<ContactGroupElement<IContact>> dataList)
        {
            this.dataList = dataList ?? new List<ContactGroupElement<IContact>>();
        }

        /// <summary>
        /// No Java object is returned for a child; callers read the contact through GetChildItem
        /// instead.
        /// </summary>
        public override Java.Lang.Object GetChild(int groupPosition, int childPosition)
        {
            return null;
        }

        /// <summary>
        /// Child ids are positions within their group, so the first child of group 0 and the first
        /// child of group 2 both get id 0.
        /// </summary>
        public override long GetChildId(int groupPosition, int childPosition)
        {
            return childPosition;
        }

        public override int GetChildrenCount(int groupPosition)
        {
            return dataList[groupPosition].ElementList.Count;
        }

        /// <summary>
        /// Click listener that passes this adapter and the bound contact to
        /// ContactBL.SwitchContactSelection each time the check box is clicked.
        /// </summary>
        class CheckBoxClick : Java.Lang.Object, View.IOnClickListener
        {
            private ContactListAdapter contactOrGroupSelectAdapter;
            private IContact contact1;
            private IContact contact2;
            public CheckBoxClick(ContactListAdapter contactOrGroupSelectAdapter,IContact contact1, IContact contact2)
            {
                this.contactOrGroupSelectAdapter = contactOrGroupSelectAdapter;
                this.contact1 = contact1;
                this.contact2 = contact2;
            }

            public void OnClick(View v)
            {
                ContactBL.SwitchContactSelection(contactOrGroupSelectAdapter, contact1, contact2);
            }
        }

        public override View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent)
        {
            ContactChildHolder holder;
            if (convertView == null)
            {
                convertView = inflater.Inflate(Resource.Layout.contact_list_item, null);
                // Selection modes use the ContactSelectChildHolder subtype, so these rows gain a
                // visible check box on top of the common fields filled in below.
                if (this.editType == ContactAdapterType.SendInfo || this.editType == ContactAdapterType.SendInfoByCompany)
                {
                    holder = new ContactSelectChildHolder();
                    var contactSelectChildHolder=(ContactSelectChildHolder)holder;
                    contactSelectChildHolder.SelectedCheck = convertView.FindViewById<CheckBox>(Resource.Id.SelectedCheck);
                    contactSelectChildHolder.SelectedCheck.Visibility = ViewStates.Visible;
                    contactSelectChildHolder.SelectedCheck.SetOnClickListener(new CheckBoxClick(this, this.dataList[groupPosition].ElementList[childPosition],this.dataList[groupPosition].ElementList[childPosition]));
                }
                else
                {
                    holder = new ContactChildHolder();
                }

                holder.ContactPic = convertView.FindViewById<ImageView>(Resource.Id.ContactPic);
                holder.UserName = convertView.FindViewById<TextView>(Resource.Id.UserName);
                holder.RemarkName = convertView.FindViewById<TextView>(Resource.Id.RemarkName);
                holder.DevState = convertView.FindViewById<TextView>(Resource.Id.DevState);
                holder.OtherRoleTag=convertView.FindViewById<TextView>(Resource.Id.OtherRoleTag);
                holder.RightArrow=convertView.FindViewById<TextView>(Resource.Id.rightArrow);
                convertView.Tag = holder;
            }
            else
            {
                // Because editType never changes, a recycled view in a selection mode always holds
                // a ContactSelectChildHolder. The listener is replaced so the check box acts on
                // the contact now shown, not on the one the row was first built for.
                if (this.editType == ContactAdapterType.SendInfo || this.editType == ContactAdapterType.SendInfoByCompany)
                {
                    holder = (ContactSelectChildHolder)convertView.Tag;
                    ((ContactSelectChildHolder)holder).SelectedCheck.SetOnClickListener(new CheckBoxClick(this, this.dataList[groupPosition].ElementList[childPosition], this.dataList[groupPosition].ElementList[childPosition]));
                }
                else
                {

                    holder = (ContactChildHolder)convertView.Tag;
                }
            }

            // Binding runs on every call, for new and recycled views alike, and passes editType
            // along with the contact.
            holder.SetValue(this.dataList[groupPosition].ElementList[childPosition], this.editType);

            return convertView;
        }

        public override Java.Lang.Object GetGroup(int groupPosition)
        {
            return dataList[groupPosition];
        }

        public override long GetGroupId(int groupPosition)
        {
            return groupPosition;
        }

        /// <summary>
        /// Group headers follow the same holder-in-Tag reuse, and only the group name is rebound.
        /// </summary>
        public override View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent)
        {
            ContactGroupHolder holder;
            if (convertView == null)
            {
                holder = new ContactGroupHolder();
                convertView = inflater.Inflate(Resource.Layout.contact_group_item, null);
                holder.GroupName = convertView.FindViewById<TextView>(Resource.Id.GroupName);
                convertView.Tag = holder;
            }
            else
            {
                holder = (ContactGroupHolder)convertView.Tag;
            }

            holder.GroupName.Text = this.dataList[groupPosition].GroupName;
            return convertView;
        }

        public override int GroupCount
        {
            get
            {
                return dataList.Count;
            }
        }

        public override bool HasStableIds
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Every child row is selectable, so the list delivers child clicks to its listener for all
        /// rows.
        /// </summary>
        public override bool IsChildSelectable(int groupPosition, int childPosition)
        {
            return true;
        }
    }
}
