/*
 * Expandable list adapter for roles grouped as RoleManagerData, each with a RoleList of children.
 * It holds the caller's list by reference. RefreshData swaps in a new list, and RemoveRole edits
 * it in place; both then redraw. Each child row is bound through RoleManagerHolder. The Common
 * type shows role detail and an arrow. Other types show a tag and a "确认加入" button. That button
 * relates the role through RoleBL and then refreshes user data through UserBL. GetGroup and
 * GetChild return null, so callers read items through GetGroupItem.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using SELVADEX.BL;
using BasedComs.Droid.ToolTips;
using Android.Runtime;
using Org.Json;
using JG.AppCore;

namespace SELVADEX.APP
{
    /// <summary>
    /// 我管理的机构/学校
    /// </summary>
    public class RoleManagerAdapter : BaseExpandableListAdapter
    {
        private Android.Content.Context context;
        private List<RoleManagerData> dataList;
        private LayoutInflater inflater;

        public RoleManagerAdapter(Android.Content.Context conext, List<RoleManagerData> roleList)
        {
            this.context = conext;
            this.dataList = roleList;
            inflater = LayoutInflater.From(conext);
        }

        /// <summary>
        /// Returns null instead of throwing when out of range. For example, with 3 groups,
        /// positions 0 to 2 return items, while -1 or 3 return null.
        /// </summary>
        public RoleManagerData GetGroupItem(int groupPosition)
        {
            if (groupPosition < 0 || groupPosition > dataList.Count - 1)
            {
                return null;
            }
            return this.dataList[groupPosition];
        }


        /// <summary>
        /// A null list is replaced by an empty one so GroupCount and the view methods never
        /// dereference null.
        /// </summary>
        public void RefreshData(List<RoleManagerData> dataList)
        {
            this.dataList = dataList == null ? new List<RoleManagerData>() : dataList;
            NotifyDataSetChanged();
        }

        /// <summary>
        /// A match needs both RoleID and UserID to be equal. Only the first match across all groups
        /// is removed. The list redraws even when nothing matched.
        /// </summary>
        public void RemoveRole(Role role)
        {
            foreach (RoleManagerData item in dataList)
            {
                int i = item.RoleList.FindIndex(n => n.RoleID == role.RoleID && n.UserID == role.UserID);
                if (i >= 0)
                {
                    item.RoleList.RemoveAt(i);
                    break ;
                }
            }
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Returns null on purpose. GetChildView reads the Role straight from dataList instead.
        /// </summary>
        public override Java.Lang.Object GetChild(int groupPosition, int childPosition)
        {
            return null;
        }

        /// <summary>
        /// The id is the position inside its group, so it changes when earlier children are
        /// removed.
        /// </summary>
        public override long GetChildId(int groupPosition, int childPosition)
        {
            return childPosition;
        }

        /// <summary>
        /// Stored in the row's Tag. It remembers the bound role and its positions so that OnClick
        /// acts on the role currently shown in a recycled row.
        /// </summary>
        public class RoleManagerHolder : ImageHolder, View.IOnClickListener
        {
            public TextView NameText { get; set; }
            public TextView TagText { get; set; }
            public TextView DetailText { get; set; }
            public TextView Other { get; set; }
            public ImageView Arrow { get; set; }

            public Role CurRole { get; private set; }

            public int GroupPosition { get; private set; }
            public int ChildPosition { get; private set; }

            /// <summary>
            /// Common rows show detail as "RoleName/RoleTypeName"; for example, RoleName "A" with
            /// RoleTypeName "B" gives "A/B". Common rows hide the button and clear its listener.
            /// Every other type shows the tag and button and sets the listener again. A recycled
            /// row that was last bound as Common would otherwise have no listener.
            /// </summary>
            public void SetVaule(Role role, RoleManagerType type, int groupPosition, int childPosition)
            {
                CurRole = role;
                this.GroupPosition = groupPosition;
                this.ChildPosition = childPosition;
                BasedComs.Droid.Managers.ImageLoaderManager.Instance().LoadAvatar(HeaderImg, role.CompanyHeadPic, Resource.Drawable.headpic);
                this.NameText.Text = role.CompanySName;
                if (type == RoleManagerType.Common)
                {
                    TagText.Visibility = ViewStates.Gone;
                    Other.Visibility = ViewStates.Gone;
                    Other.SetOnClickListener(null);
                    DetailText.Visibility = ViewStates.Visible;
                    this.DetailText.Text = $"{role.RoleName}/{role.RoleTypeName}";
                    Arrow.Visibility = ViewStates.Visible;
                }
                else
                {
                    TagText.Visibility = ViewStates.Visible;
                    TagText.Text = role.RoleName;
                    Other.Visibility = ViewStates.Visible;
                    Other.Text = "确认加入";
                    Other.SetOnClickListener(this);
                    DetailText.Visibility = ViewStates.Gone;
                    Arrow.Visibility = ViewStates.Gone;
                }
            }

            

            /// <summary>
            /// async void, so every exception must be caught here. A nonzero Ret is turned into an
            /// OperationException that carries the server message. The catch shows that message as
            /// a toast. The finally re-enables the view and hides the progress dialog on every
            /// path.
            /// </summary>
            public async void OnClick(View v)
            {
                MsgDialog dialog = null;
                try
                {
                    // The hash-code comparison confirms the click came from the Other button. A
                    // null CurRole means the row was never bound.
                    if (CurRole != null && v.GetHashCode() == Other.GetHashCode())
                    {
                        // Disabled while the request runs, so repeated taps cannot send duplicate
                        // relate calls.
                        v.Enabled = false;
                        AppUtil.PostMTAKVEvent(v.Context, 1000005L, "直接确认加入");
                        var rolelist = new List<Role>() { CurRole };
                        dialog = MsgDialog.Builder(v.Context);
                        dialog.ShowProgress("正在关联身份...");
                        APIResult result = await RoleBL.GetInstance().RelateCurRolesAsync(rolelist);
                        if (result.Ret != 0)
                        {
                            throw new OperationException(result.Msg);
                        }
                        // Runs only after the server accepted the relation, so local data changes
                        // only on success.
                        await UserBL.GetInstance().RefreshDataAfterAddRoleAsync(rolelist);
                        MsgToast.ShowToast(v.Context, "关联成功");
                    }
                }
                catch (Exception err)
                {
                    MsgToast.Builder(v.Context).ShowIconToast(ExceptionUtil.GetExceptionMsg(err), MessageType.Info);
                }
                finally
                {
                    v.Enabled = true;
                    if (dialog != null)
                    {
                        dialog.Hide();
                    }
                }
            }
        }

        public override Android.Views.View GetChildView(int groupPosition, int childPosition, bool isLastChild, Android.Views.View convertView, Android.Views.ViewGroup parent)
        {
            RoleManagerHolder holder = null;
            // View recycling: the layout is inflated and the holder is wired only once per row
            // view, then kept in Tag. Reused views fetch the holder back from Tag.
            if (convertView == null)
            {
                holder = new RoleManagerHolder();
                convertView = Android.Views.LayoutInflater.From(context).Inflate(Resource.Layout.rolemanager_contact_adapter_single_img_btn, null);
                holder.HeaderImg = convertView.FindViewById<ImageView>(Resource.Id.header);
                holder.NameText = convertView.FindViewById<TextView>(Resource.Id.Name);
                holder.TagText = convertView.FindViewById<TextView>(Resource.Id.tag);
                holder.DetailText = convertView.FindViewById<TextView>(Resource.Id.detial);
                holder.Other = convertView.FindViewById<TextView>(Resource.Id.otherinfo);
                holder.Other.SetOnClickListener(holder);
                holder.Arrow = convertView.FindViewById<ImageView>(Resource.Id.rightarrow);
                convertView.Tag = holder;
            }
            else
            {
                holder = (RoleManagerHolder)convertView.Tag;
            }

            // Positions come from the list view and are not range-checked here, unlike in
            // GetGroupItem.
            Role role = this.dataList[groupPosition].RoleList[childPosition];
            holder.SetVaule(role, this.dataList[groupPosition].AssociateType, groupPosition, childPosition);
            return convertView;
        }

        public override int GetChildrenCount(int groupPosition)
        {
            return this.dataList[groupPosition].RoleList.Count;
        }

        public override Java.Lang.Object GetGroup(int groupPosition)
        {
            return null;
        }

        public override long GetGroupId(int groupPosition)
        {
            return groupPosition;
        }

        /// <summary>
        /// Group header uses the same Tag-based recycling with ContactGroupHolder and shows only
        /// GroupName.
        /// </summary>
        public override Android.Views.View GetGroupView(int groupPosition, bool isExpanded, Android.Views.View convertView, Android.Views.ViewGroup parent)
        {
            ContactGroupHolder holder;
            if (convertView == null)
            {
                holder = new ContactGroupHolder();

                convertView = inflater.Inflate(Resource.Layout.contact_ip_text_normal, null);
                holder.GroupName = convertView.FindViewById<TextView>(Resource.Id.text);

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
            get { return this.dataList.Count; }
        }

        /// <summary>
        /// Ids are declared stable even though both group and child ids are plain positions.
        /// </summary>
        public override bool HasStableIds
        {
            get { return true; }
        }

        /// <summary>
        /// Children must be selectable for child click events to fire.
        /// </summary>
        public override bool IsChildSelectable(int groupPosition, int childPosition)
        {
            return true;
        }
    }
}
