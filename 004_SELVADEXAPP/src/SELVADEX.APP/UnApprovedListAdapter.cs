/*
 * Backs an expandable list of pending user requests grouped under a name. Each group header shows
 * the group name, and each child row shows the requester's picture, a composed name line and a
 * company-plus-department line. Rows in groups flagged IsShowRight expose agree and refuse
 * buttons. A tap goes from the row holder to the adapter, which calls ContactBL and, on success,
 * removes that request, drops the group once it is empty and refreshes the list. Row holders are
 * reused through the view Tag, so each bind rewrites the row's positions and listeners.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using BasedComs.Droid;
using BasedComs.Droid.ToolTips;
using SELVADEX.BL;

namespace SELVADEX.APP
{
	public class UnApprovedListAdapter : BaseExpandableListAdapter
	{
        /// <summary>
        /// The list is never null, because the constructor and ChangeData replace null with an
        /// empty list, so GroupCount then reports zero instead of throwing.
        /// </summary>
        private List<GroupElement<UserRequest>> dataList;
        private LayoutInflater inflater;
        private Context context;

        public UnApprovedListAdapter(Context context, List<GroupElement<UserRequest>> dataList)
		{
			this.context = context;
            this.inflater = LayoutInflater.From(context);
			this.dataList = dataList ?? new List<GroupElement<UserRequest>>();
		}
        /// <summary>
        /// Indexes the current list directly, so positions must be within range of the data as it
        /// is now.
        /// </summary>
        public string GetGroupName(int groupPosition)
        {
            return dataList[groupPosition].GroupName;
        }

        public UserRequest GetChildItem(int groupPosition, int childPosition)
        {
            return dataList[groupPosition].ElementList[childPosition];
        }

		public void ChangeData(List<GroupElement<UserRequest>> dataList)
		{
            this.dataList = dataList ?? new List<GroupElement<UserRequest>>();
            NotifyDataSetChanged();
		}

        /// <summary>
        /// Returns no item object; child rows take their data straight from dataList in
        /// GetChildView.
        /// </summary>
        public override Java.Lang.Object GetChild(int groupPosition, int childPosition)
        {
            return null;
        }

        /// <summary>
        /// The child id is its position inside its group, so different groups reuse the same ids.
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
        /// When a recycled row arrives, the holder stored in its Tag is reused, so inflation and
        /// view lookup happen only for new rows; SetValue then rebinds every field.
        /// </summary>
        public override View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent)
        {
            UnApproveHolder holder = null;
            if (convertView == null)
            {
                holder = new UnApproveHolder(this);
                convertView = holder.RootView;
                convertView.Tag = holder;
            }
            else
            {
                holder = (UnApproveHolder)convertView.Tag;
            }

            // IsShowRight belongs to the group, so all rows of one group show or hide their
            // buttons together.
            holder.SetValue(this.dataList[groupPosition].ElementList[childPosition], this.dataList[groupPosition].IsShowRight, groupPosition, childPosition);

            return convertView;
        }

        /// <summary>
        /// Holds one child row's views and acts as their click listener. It keeps the group and
        /// child position of the request currently shown, so a click acts on that request.
        /// </summary>
        class UnApproveHolder : ImageHolder, View.IOnClickListener
        {
            private UnApprovedListAdapter adapter;

            public TextView Name1 { get; set; }

            public TextView Name2 { get; set; }

            public LinearLayout RightLayout { get; set; }

            public TextView Other1 { get; set; }

            public TextView Other2 { get; set; }

            public View RootView { get; set; }

            public UserRequest userRequest { get; set; }

            public int GroupPosition { get; set; }

            public int ChildPosition { get; set; }

            public UnApproveHolder(UnApprovedListAdapter adapter)
            {
                this.adapter = adapter;

                RootView = this.adapter.inflater.Inflate(Resource.Layout.contactuserlay, null);
                HeaderImg = RootView.FindViewById<ImageView>(Resource.Id.first);
                Name1 = RootView.FindViewById<TextView>(Resource.Id.tvname1);
                Name2 = RootView.FindViewById<TextView>(Resource.Id.tvname2);
                RightLayout = RootView.FindViewById<LinearLayout>(Resource.Id.rightll);
                Other1 = RootView.FindViewById<TextView>(Resource.Id.agreee);
                Other2 = RootView.FindViewById<TextView>(Resource.Id.refuse);
            }

            public void SetValue(UserRequest userRequest,bool isShowRigh,int groupPosition, int childPosition)
            {
                GroupPosition = groupPosition;
                ChildPosition = childPosition;

                this.SetImageBackground(userRequest.HeadPic, 0, AttachmentTypeEnum.User);

                //角色
                string name1 = string.IsNullOrEmpty(userRequest.RoleName) ? (userRequest.UserName ?? "") : userRequest.RoleName;//角色名和用户名
                if (string.IsNullOrEmpty(name1))//角色名和用户名都为空
                {
                    name1 = userRequest.RoleTitle ?? "";
                }
                else if (!string.IsNullOrEmpty(userRequest.RoleTitle) && name1 != userRequest.RoleTitle)//添加用户昵称
                {
                    name1 += ("(" + userRequest.RoleTitle + ")");
                }
                if (!string.IsNullOrEmpty(userRequest.MobileNo))
                {
                    name1 += " " + userRequest.MobileNo;
                }
                Name1.Text = name1;

                //单位 部门
                string name2 = (userRequest.CompanySName + " " + userRequest.GroupName);
                Name2.Text = name2;

                if (isShowRigh)
                {
                    RightLayout.Visibility = ViewStates.Visible;
                    Other1.SetOnClickListener(this);
                    Other2.SetOnClickListener(this);
                }
                else
                {
                    // Listeners are cleared when the buttons are hidden, so a recycled row that
                    // earlier showed buttons cannot start a request.
                    RightLayout.Visibility = ViewStates.Gone;
                    Other1.SetOnClickListener(null);
                    Other2.SetOnClickListener(null);
                }

            }

            /// <summary>
            /// Compares the clicked view by reference against the two buttons and passes the
            /// positions stored by the last SetValue.
            /// </summary>
            public void OnClick(View v)
            {
                try
                {
                    if (v == Other1)
                    {
                        adapter.AgreeAsync(v, GroupPosition, ChildPosition);
                    }
                    else if (v == Other2)
                    {
                        adapter.RefuseAsync(v, GroupPosition, ChildPosition);
                    }
                }
                catch (Exception)
                {
                    
                }

            }
        }

        /// <summary>
        /// Shows a progress dialog and asks ContactBL to approve the request. A Ret of 0 removes
        /// the request locally. Any other Ret becomes an OperationException, so the same catch
        /// shows result.Msg as a toast. The finally block hides the dialog on every path.
        /// </summary>
        private async void AgreeAsync(View v,int groupPosition, int childPosition)
        {
            MsgDialog dialog = MsgDialog.Builder(v.Context);
            dialog.ShowProgress("正在处理请求...");

            try
            {
                // Reads the request by position at click time; the same positions are used again
                // after the await to remove it.
                var userRequest = dataList[groupPosition].ElementList[childPosition];
                var result = await ContactBL.GetInstance().AgreeUserRequestAsync(userRequest.CompanyID, userRequest.UserRequestID);
                if (result.Ret == 0)
                {
                    // Example: in a group of two requests, the first success leaves one row. A
                    // second success empties the group and removes it, and the groups after it
                    // move down one index.
                    dataList[groupPosition].ElementList.RemoveAt(childPosition);
                    if (dataList[groupPosition].ElementList.Count <= 0)
                    {
                        dataList.RemoveAt(groupPosition);
                    }
                    // Refreshes both groups and rows so that the removal, and any removed group,
                    // show at once.
                    NotifyDataSetChanged();
                    
                    MsgToast.ShowToast(v.Context, "处理成功");
                }
                else
                {
                    throw new JG.AppCore.OperationException(result.Msg);
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(v.Context).ShowIconToast(JG.AppCore.ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
            finally
            {
                dialog.Hide();
            }
        }

        /// <summary>
        /// Same flow as AgreeAsync but calls RejectUserRequestAsync. On success it removes the
        /// request and any emptied group in the same way.
        /// </summary>
        private async void RefuseAsync(View v, int groupPosition, int childPosition)
        {
            MsgDialog dialog = MsgDialog.Builder(v.Context);
            dialog.ShowProgress("正在处理请求...");

            try
            {
                var userRequest = dataList[groupPosition].ElementList[childPosition];
                var result = await ContactBL.GetInstance().RejectUserRequestAsync(userRequest.CompanyID, userRequest.UserRequestID);
                if (result.Ret == 0)
                {
                    dataList[groupPosition].ElementList.RemoveAt(childPosition);
                    if (dataList[groupPosition].ElementList.Count <= 0)
                    {
                        dataList.RemoveAt(groupPosition);
                    }
                    NotifyDataSetChanged();

                    MsgToast.ShowToast(v.Context, "处理成功");
                }
                else
                {
                    throw new JG.AppCore.OperationException(result.Msg);
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(v.Context).ShowIconToast(JG.AppCore.ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
            finally
            {
                dialog.Hide();
            }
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

                // Group rows are inflated without a parent, and their holder is kept in Tag so
                // recycled headers skip the lookup.
                convertView = inflater.Inflate(Resource.Layout.contactnormalgrp, null);
                holder.GroupName = convertView.FindViewById<TextView>(Resource.Id.tvgroupname);

                convertView.Tag = (Java.Lang.Object)holder;
            }
            else
            {
                holder = ((ContactGroupHolder)convertView.Tag);
            }

            // Rewritten on every bind, since a recycled header may have shown another group.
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

        /// <summary>
        /// Every child row reports itself as selectable, whether or not its buttons are shown.
        /// </summary>
        public override bool IsChildSelectable(int groupPosition, int childPosition)
        {
            return true;
        }
    }
}
