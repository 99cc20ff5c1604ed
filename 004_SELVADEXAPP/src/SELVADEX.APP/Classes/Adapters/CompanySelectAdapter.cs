using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    /// <summary>
    /// 通讯录首页：本地节点（微友通知、微友申请、群聊、订阅号）、机构（联谊机构合为一个节点，机构管理员也有，带待验证联谊机构数）、好友与订阅号的字母分组
    /// </summary>
    public class CompanySelectAdapter : BaseExpandableListAdapter
    {
        public const long NodeUnion = 4043;
        public const long NodeGroupChat = 4044;
        public const long NodeDingYue = 4045;
        public const long NodeFriendNotice = 4046;
        public const long NodeFriendApply = 4047;

        private List<ContactGroupElement<IContact>> dataList = new List<ContactGroupElement<IContact>>();
        private Context context;
        private LayoutInflater inflater;
        private ContactAdapterType editType;
        private List<long> cpyIdList;

        public CompanySelectAdapter(Context context, ContactAdapterType editType, List<long> cpyIdList)
        {
            this.context = context;
            this.inflater = LayoutInflater.From(context);
            this.editType = editType;
            this.InitDatas(cpyIdList);
        }

        public void InitDatas(List<long> cpyIdList)
        {
            this.cpyIdList = cpyIdList;
            InitDatas();
        }

        public void InitDatas()
        {
            dataList = new List<ContactGroupElement<IContact>>();
            if (editType == ContactAdapterType.MPList)
            {
                AddIndexGroups(ContactBL.GetInstance().GetFoldMPListIndexLocal(), ContactSourceTypeDroid.UserFriend);
                return;
            }
            if (editType == ContactAdapterType.AddressList)
            {
                var nodes = new List<IContact>();
                nodes.Add(CreateNode(NodeFriendNotice, "微友通知", PushUnReadKey.微友通知));
                nodes.Add(CreateNode(NodeFriendApply, "微友申请", PushUnReadKey.微友审请));
                nodes.Add(CreateNode(NodeGroupChat, "群聊", null));
                nodes.Add(CreateNode(NodeDingYue, "订阅号", null));
                dataList.Add(new ContactGroupElement<IContact>() { GroupName = "", ElementList = nodes, SourceType = ContactSourceTypeDroid.LocalGroup });
            }
            bool filterNoSend = editType == ContactAdapterType.SendInfo || editType == ContactAdapterType.ForwordToInfo;
            var companies = ContactBL.GetInstance().GetCompanyListLocal(false, filterNoSend);
            if (cpyIdList != null)
            {
                companies = companies.FindAll(n => cpyIdList.Contains(n.CompanyID));
            }
            var companyNodes = companies.Cast<IContact>().ToList();
            if (editType == ContactAdapterType.AddressList && (companies.Any(n => n.IsUnionCompany) || RoleBL.GetInstance().IsAllianceAdmin()))
            {
                companyNodes = companies.FindAll(n => !n.IsUnionCompany).Cast<IContact>().ToList();
                var unionNode = new ContactCellModel(ContactSelectionType.Company, NodeUnion, "", "", "联谊机构", "", "");
                SetNodeUnread(unionNode, UnReadCountBL.GetInstance().GetMenuUnreadCount(PushUnReadKey.UnionApply.ToString()));
                companyNodes.Add(unionNode);
            }
            if (companyNodes.Any())
            {
                dataList.Add(new ContactGroupElement<IContact>() { GroupName = "机构", ElementList = companyNodes, SourceType = ContactSourceTypeDroid.Company });
            }
            if (editType == ContactAdapterType.AddressList || editType == ContactAdapterType.SendPM || editType == ContactAdapterType.ForwordToPm)
            {
                AddIndexGroups(ContactBL.GetInstance().GetUserFriendAndMPListIndexLocal(), ContactSourceTypeDroid.UserFriend);
            }
        }

        private void AddIndexGroups(Dictionary<string, List<IContact>> datas, ContactSourceTypeDroid sourceType)
        {
            foreach (var pair in datas)
            {
                dataList.Add(new ContactGroupElement<IContact>() { GroupName = pair.Key, ElementList = pair.Value, SourceType = sourceType });
            }
        }

        private static ContactCellModel CreateNode(long id, string title, PushUnReadKey? unreadKey)
        {
            var node = new ContactCellModel(ContactSelectionType.Other, id, "", "", title, "", "");
            if (unreadKey != null)
            {
                SetNodeUnread(node, UnReadCountBL.GetInstance().GetMenuUnreadCount(unreadKey.Value.ToString()));
            }
            return node;
        }

        private static void SetNodeUnread(ContactCellModel node, int unreadCount)
        {
            node.mPeopleCountDesc = unreadCount > 0 ? unreadCount.ToString() : "";
        }

        /// <summary>
        /// 推送的未读数变化时，更新对应本地节点的未读数
        /// </summary>
        public void UpdateCompanyLocalNode(int unreadCount, string menuKey)
        {
            long nodeId;
            if (menuKey == PushUnReadKey.微友通知.ToString()) nodeId = NodeFriendNotice;
            else if (menuKey == PushUnReadKey.微友审请.ToString()) nodeId = NodeFriendApply;
            else return;
            var node = dataList.SelectMany(n => n.ElementList).OfType<ContactCellModel>().FirstOrDefault(n => n.GetID() == nodeId);
            if (node == null) return;
            SetNodeUnread(node, unreadCount);
            NotifyDataSetChanged();
        }

        public List<ContactGroupElement<IContact>> GetDataSource()
        {
            return dataList;
        }

        public int GetIndexByFilter(string filter)
        {
            return dataList.FindIndex(n => n.GroupName.Contains(filter));
        }

        public IContact GetChildItem(int groupPosition, int childPosition)
        {
            return dataList[groupPosition].ElementList[childPosition];
        }

        public override Java.Lang.Object GetChild(int groupPosition, int childPosition)
        {
            return null;
        }

        public override long GetChildId(int groupPosition, int childPosition)
        {
            return childPosition;
        }

        public override int GetChildrenCount(int groupPosition)
        {
            return dataList[groupPosition].ElementList.Count;
        }

        public override View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent)
        {
            ContactChildHolder holder;
            if (convertView == null)
            {
                convertView = inflater.Inflate(Resource.Layout.contact_list_item, null);
                holder = new ContactChildHolder();
                holder.ContactPic = convertView.FindViewById<ImageView>(Resource.Id.ContactPic);
                holder.UserName = convertView.FindViewById<TextView>(Resource.Id.UserName);
                holder.RemarkName = convertView.FindViewById<TextView>(Resource.Id.RemarkName);
                holder.DevState = convertView.FindViewById<TextView>(Resource.Id.DevState);
                holder.OtherRoleTag = convertView.FindViewById<TextView>(Resource.Id.OtherRoleTag);
                holder.RightArrow = convertView.FindViewById<TextView>(Resource.Id.rightArrow);
                convertView.Tag = holder;
            }
            else
            {
                holder = (ContactChildHolder)convertView.Tag;
            }
            holder.GroupPosition = groupPosition;
            holder.ChildPosition = childPosition;
            holder.SetValue(dataList[groupPosition].ElementList[childPosition], editType);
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
            holder.GroupName.Text = dataList[groupPosition].GroupName;
            return convertView;
        }

        public override int GroupCount
        {
            get { return dataList.Count; }
        }

        public override bool HasStableIds
        {
            get { return true; }
        }

        public override bool IsChildSelectable(int groupPosition, int childPosition)
        {
            return true;
        }
    }
}
