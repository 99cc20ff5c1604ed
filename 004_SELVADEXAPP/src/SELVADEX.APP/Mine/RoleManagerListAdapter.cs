/*
 * Provides two view-holder adapters and the grouping types that the role manager activity feeds to
 * its expandable list. ParentManagerListAdapter lists guardians (ContactParent) for
 * MineParentManagerActivity. Each row's action image stores the row position in its Tag and passes
 * clicks back to the activity's HandleListItemClick. RoleManagerListAdapter lists Role entries in
 * a plain list. Both adapters change their backing list in place and then notify the view so it
 * redraws.
 */
using System;
using System.Collections.Generic;

using Android.Graphics;
using Android.Content;
using Android.Views;
using Android.Widget;

using SELVADEX.BL;
using JG.AppCore;

namespace SELVADEX.APP
{
    public class ParentManagerListAdapter : BaseAdapter, View.IOnClickListener
    {
        private class ParentManagerHolder : ImageHolder
        {


            public TextView NameText { get; set; }
            public TextView RemarkText { get; set; }
            public ImageView  HandleImg { get; set; }

        }
        private MineParentManagerActivity context;
        private List<ContactParent> parentList;
        private Role curRole;
        /// <summary>
        /// The list is kept by reference, not copied, so later changes made by RemoveItem or
        /// ChangMainGuardian are visible to whoever supplied it.
        /// </summary>
        public ParentManagerListAdapter(MineParentManagerActivity conext, Role curRole, List<ContactParent> roleList)
        {
            this.context = conext;
            this.parentList = roleList;
            this.curRole = curRole;
        }

        public void RefreshData(List<ContactParent> roleList)
        {
            this.parentList = roleList;
            NotifyDataSetInvalidated();
        }

        /// <summary>
        /// Every entry whose ParentID matches becomes main guardian, and all other entries are
        /// cleared. With unique IDs this leaves exactly one main guardian.
        /// </summary>
        public void ChangMainGuardian(ContactParent parent)
        {
            foreach (var item in parentList)
            {
                item.IsRoleMaster = item.ParentID == parent.ParentID;
            }
            this.NotifyDataSetChanged();
        }


        /// <summary>
        /// Only the first entry with a matching ParentID is renamed. An unknown id leaves the list
        /// untouched and does not trigger a redraw.
        /// </summary>
        public void ChangeRelateTitle(long parentId, string title)
        {
            var index = parentList.FindIndex(n => n.ParentID == parentId);
            if (index < 0)
            {
                return;
            }
            parentList[index].RelateTitle = title;
            this.NotifyDataSetChanged();
        }
        /// <summary>
        /// Positions past the end return null instead of throwing; with three parents, position 3
        /// yields null. Negative positions are not guarded.
        /// </summary>
        public ContactParent GetContactParentByPosition(int position)
        {
            if (position > parentList.Count - 1)
            {
                return null;
            }
            return parentList[position];
        }

        public void RemoveItem(ContactParent parent)
        {
            var index = parentList.FindIndex(n => n.ParentID == parent.ParentID);
            if (index < 0)
            {
                return;
            }
            parentList.RemoveAt(index);
            this.NotifyDataSetChanged();
        }



        public override int Count
        {
            get
            {
                return parentList.Count;
            }
        }


        public override Java.Lang.Object GetItem(int position)
        {

            return null;
        }


        public override long GetItemId(int position)
        {
            return position;
        }


        /// <summary>
        /// A recycled convertView reuses the holder stored in its Tag, so FindViewById runs only
        /// once per inflated row.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            ParentManagerHolder holder = null;
            if (convertView == null)
            {
                holder = new ParentManagerHolder();
                convertView = LayoutInflater.From(this.context).Inflate(Resource.Layout.MineParentManagerItemView, null);


                holder.HeaderImg = convertView.FindViewById<ImageView>(Resource.Id.ImageViewHeadPic);
                holder.NameText = convertView.FindViewById<TextView>(Resource.Id.TextViewName);
                holder.RemarkText = convertView.FindViewById<TextView>(Resource.Id.TextViewNickName);
                holder.HandleImg = convertView.FindViewById<ImageView>(Resource.Id.changeMainGuardianImg);

                convertView.Tag = holder;
            }
            else
            {
                holder = (ParentManagerHolder)convertView.Tag;
            }
            var item = parentList[position];
            this.SetValue(holder, item, position);


            return convertView;
        }

        private void SetValue(ParentManagerHolder holder, ContactParent parent, int position)
        {

            // The main-guardian marker is appended to the display title, so the name text changes
            // as soon as ChangMainGuardian triggers a redraw.
            holder.SetImageBackground(parent.GetPicUrl());
            var title = parent.GetTitle();
            if (parent.IsRoleMaster)
            {
                title += "(主监护人)";
            }
            holder.NameText.Text = title;
            holder.RemarkText.Text = parent.UserName;
            // The action image appears when the current role is the main guardian, or when this
            // row is the signed-in user. Hidden rows have their listener cleared, because a
            // recycled view could otherwise keep a listener from an earlier row.
            if (curRole.IsRoleMaster || parent.UserID == AppData.Main.CurrUser.UserID)
            {
                holder.HandleImg.Visibility = ViewStates.Visible;
                holder.HandleImg.SetOnClickListener(this);
            }
            else
            {
                holder.HandleImg.Visibility = ViewStates.Gone;
                holder.HandleImg.SetOnClickListener(null);
            }
            // The position is rewritten on every bind, so a recycled image always reports the row
            // it currently shows, not the row it was first created for.
            holder.HandleImg.Tag = position;
        }

        public void OnClick(View v)
        {
            try
            {


                if (v is ImageView && v.Tag != null)
                {
                    // Only ImageView clicks with a position tag are forwarded, and the activity
                    // looks up the row by that index.
                    var position = (int)v.Tag;
                    this.context.HandleListItemClick(position);
                }


            }
            catch (Exception)
            {

            }
        }
    }
    /// <summary>
    /// 角色适配器
    /// </summary>
    public class RoleManagerListAdapter : BaseAdapter
    {
        class RoleManagerHolder : ImageHolder
        {
            public TextView NameText { get; set; }
            public TextView DetailText { get; set; }
            public ImageView Arrow { get; set; }
        }

        private Context  context;
        private List<Role> roleList;
        public RoleManagerListAdapter(Context conext, List<Role> roleList)
        {
            this.context = conext;
            this.roleList = roleList;
        }

        public void RefreshData(List<Role> roleList)
        {
            // A null list is replaced with an empty one, so Count and GetView keep working after a
            // refresh with no data.
            this.roleList = roleList ?? new List<Role>();
            NotifyDataSetInvalidated();
        }

        /// <summary>
        /// Positions past the end return null; for example, with two roles, position 2 gives null.
        /// </summary>
        public Role GetRoleByPosition(int position)
        {
            if (position > roleList.Count - 1)
            {
                return null;
            }
            return roleList[position];
        }

        /// <summary>
        /// A role is matched on both RoleID and UserID, because the same RoleID can belong to
        /// different users. Only the first match is removed.
        /// </summary>
        public void RemoveRole(Role role)
        {
            var index=roleList.FindIndex(n=>n.RoleID==role.RoleID&&n.UserID==role.UserID);
            if (index < 0)
            {
                return;
            }
            roleList.RemoveAt(index);
            this.NotifyDataSetChanged();
        }



        public override int Count
        {
            get
            {
                return roleList.Count;
            }
        }


        public override Java.Lang.Object GetItem(int position)
        {

            return null;
        }


        public override long GetItemId(int position)
        {
            return position;
        }

 
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            RoleManagerHolder holder = null;
            if (convertView == null)
            {
                holder = new RoleManagerHolder();
                convertView = LayoutInflater.From(context).Inflate(Resource.Layout.MineRoleManagerItemView, null);
                holder.HeaderImg = convertView.FindViewById<ImageView>(Resource.Id.ImageViewHeadPic);
                holder.NameText = convertView.FindViewById<TextView>(Resource.Id.TextViewName);
                holder.DetailText = convertView.FindViewById<TextView>(Resource.Id.TextViewNickName);
                holder.Arrow = convertView.FindViewById<ImageView>(Resource.Id.arrowUpIcon);
                convertView.Tag = holder;
            }
            else
            {
                holder = (RoleManagerHolder)convertView.Tag;
            }
            var item = roleList[position];
            this.SetVaule(holder, item);
            return convertView;
        }

        private void SetVaule(RoleManagerHolder holder, Role role)
        {
            holder.SetImageBackground(role.CompanyHeadPic);
            holder.NameText.Text = role.CompanySName;
            // The detail line shows role name and role type name separated by a slash, for example
            // "RoleName/RoleTypeName".
            holder.DetailText.Text = string.Format("{0}/{1}", role.RoleName, role.RoleTypeName);
            // The arrow is shown only for RoleTypeID 12. Invisible rather than Gone keeps the
            // arrow's space, so text alignment stays the same on every row.
            holder.Arrow.Visibility = role.RoleTypeID == 12 ? ViewStates.Visible : ViewStates.Invisible;
        }
    }
    /// <summary>
    /// 角色管理分组数据
    /// </summary>
    public class RoleManagerData
    {
        public string GroupName{get;set;}
        public List<Role> RoleList { get; set; }
        /// <summary>
        /// The activity uses this value to decide whether a child tap opens the role: Associatable
        /// children ignore taps, while Associated children open RoleTempActivity.
        /// </summary>
        public RoleManagerType AssociateType{get;set;}
    }
    /// <summary>
    /// 职务管理列表类型枚举
    /// </summary>
    public enum RoleManagerType
    {
        /// <summary>
        /// 已加入
        /// </summary>
        Associated,
        /// <summary>
        /// 未加入，可加入
        /// </summary>
        Associatable,
        /// <summary>
        /// Common shares the underlying value of Associated, so a Common value compares equal to
        /// Associated.
        /// </summary>
        Common = Associated
    }
}
