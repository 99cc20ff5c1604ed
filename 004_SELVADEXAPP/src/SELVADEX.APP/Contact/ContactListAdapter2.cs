/*
 * Expandable list adapter for finding friends. Contacts are grouped under named headers, and each
 * child row shows a picture, a name, an optional remark and an add control that is visible only
 * for UserAddressBook entries. Each row's ValidationChildHolder is both the view holder and the
 * click listener for that control. A tap asks for confirmation; AddFriend then sends the friend
 * request, reloads the address book through UserBL, shows a success toast and, when the host is an
 * AddFriendsList, calls its RefreshLocalData.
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

    public class ContactListAdapter2 : BaseExpandableListAdapter
    {
        private List<ContactGroupElement<IContact>> dataList;
        private long dataID;
        private Context context;
        private LayoutInflater inflater;
        private ContactSourceTypeDroid dataType;
        private ContactAdapterType editType;

        /// <summary>
        /// Takes no edit type; every child row uses the friend_to_find_list_item layout and a
        /// ValidationChildHolder.
        /// </summary>
        public ContactListAdapter2(Context context, List<ContactGroupElement<IContact>> dataList)
        {
            this.context = context;
            inflater = LayoutInflater.From(context);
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
        /// Swaps the list reference, mapping null to an empty list so that GroupCount reads 0;
        /// redrawing is left to the caller.
        /// </summary>
        public void ChangeData(List<ContactGroupElement<IContact>> dataList)
        {
            this.dataList = dataList ?? new List<ContactGroupElement<IContact>>();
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

        class CheckBoxClick : Java.Lang.Object, View.IOnClickListener
        {
            private ContactListAdapter contactOrGroupSelectAdapter;
            private IContact contact1;
            private IContact contact2;
            public CheckBoxClick(ContactListAdapter contactOrGroupSelectAdapter, IContact contact1, IContact contact2)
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

        /// <summary>
        /// View holder for one child row that also handles clicks on the add control. element keeps
        /// the contact last passed to SetValue, so a click that comes long after binding still acts
        /// on the row's current contact.
        /// </summary>
        public class ValidationChildHolder : Java.Lang.Object, View.IOnClickListener
        {
            private IContact element;
            public ImageView ContactPic { get; set; }
            public TextView UserName { get; set; }
            public TextView RemarkName { get; set; }

            public TextView Other { get; set; }
            public FrameLayout OtherContainer { get; set; }

            public void SetValue(IContact element)
            {
                this.element = element;
                this.UserName.Text = element.GetTitle();
                this.RemarkName.Text = element.GetRemarkTitle();
                // The remark is hidden when it is null, empty or whitespace only; for example, "
                // " trims to "" and gives Gone.
                this.RemarkName.Visibility = (string.IsNullOrEmpty(element.GetRemarkTitle()) || string.IsNullOrEmpty(element.GetRemarkTitle().Trim())) ? ViewStates.Gone : ViewStates.Visible;
                ContactUtil.SetContactPic(ContactPic, element);
                {

                    Other.Text = "添加";

                    // Only UserAddressBook contacts show the add control, and OnClick likewise
                    // ignores every other kind of contact.
                    if (this.element is UserAddressBook)
                    {
                        this.OtherContainer.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        this.OtherContainer.Visibility = ViewStates.Gone;
                    }
                }
            }

            /// <summary>
            /// Being async void, this method returns to the dialog callback at its first await.
            /// Failures inside the try block end up as an info toast here and never reach the
            /// caller.
            /// </summary>
            private async void AddFriend(Context context, UserAddressBook item)
            {
                MsgDialog loadingDialog = MsgDialog.Builder(context);
                try
                {
                    loadingDialog.ShowProgress("正在发送好友请求...");

                    // A nonzero Ret becomes an OperationException, so the catch block shows
                    // result.Msg as an info toast and both the address book reload and the success
                    // toast are skipped. The name falls back to an empty string when CName is
                    // null.
                    var result = await ContactBL.GetInstance().AddUserFriendAsync(item.CUserID, item.CName ?? "");
                    if (result.Ret != 0)
                    {
                        throw new OperationException(result.Msg);
                    }
                    // The address book is reloaded only after the request has succeeded; a nonzero
                    // Ret here also ends in the info toast, this time using Message.
                    var getFriendsResult = await UserBL.GetInstance().GetUserAddressBookAsync();
                    if (getFriendsResult.Ret != 0)
                    {
                        throw new OperationException(getFriendsResult.Message);
                    }
                    MsgToast.Builder(context).ShowIconToast("已发送好友请求，请等待对方验证通过。", MessageType.Succ);

                    if (context is AddFriendsList)
                    {
                        ((AddFriendsList)context).RefreshLocalData();
                    }

                }
                catch (Exception exp)
                {
                    MsgToast.Builder(context).ShowIconToast(ExceptionUtil.GetExceptionMsg(exp), MessageType.Info);
                }
                finally
                {
                    // Runs on success and on failure alike, so the progress dialog is hidden
                    // however the request ends.
                    loadingDialog.Hide();
                }
            }

            public void OnClick(View v)
            {
                if (this.element is UserAddressBook)
                {
                    var item = (UserAddressBook)this.element;
                    // The contact is captured at click time, and the request starts only on
                    // confirm; the cancel action is null, so nothing is sent on cancel.
                    new MyAltertDialogBuilder(v.Context).Show("温馨提示", string.Format("确定添加 {0} 为好友？", item.CName), "确定", "取消", () => { AddFriend(v.Context, item); }, null);
                    return;

                }
            }
        }

        public override View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent)
        {
            ValidationChildHolder holder;
            if (convertView == null)
            {
                convertView = inflater.Inflate(Resource.Layout.friend_to_find_list_item, null);
                {
                    holder = new ValidationChildHolder();

                    holder.ContactPic = convertView.FindViewById<ImageView>(Resource.Id.ContactPic);
                    holder.UserName = convertView.FindViewById<TextView>(Resource.Id.UserName);
                    holder.RemarkName = convertView.FindViewById<TextView>(Resource.Id.RemarkName);
                    holder.Other = convertView.FindViewById<TextView>(Resource.Id.other);
                    holder.OtherContainer = convertView.FindViewById<FrameLayout>(Resource.Id.other_container);


                    // The listener is set once, when the row is inflated. Recycled rows keep it,
                    // and SetValue swaps the contact it acts on.
                    holder.Other.SetOnClickListener(holder);
                }

                convertView.Tag = holder;
            }
            else
            {


                // A recycled child view carries the ValidationChildHolder it was given when it was
                // inflated.
                holder = (ValidationChildHolder)convertView.Tag;

            }


            // Binding runs for new and recycled views alike, which also refreshes the contact the
            // holder uses for click handling.
            holder.SetValue(this.dataList[groupPosition].ElementList[childPosition]);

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
        /// Group headers also reuse their holder through the Tag, and only the group name is
        /// rebound.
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

        public override bool IsChildSelectable(int groupPosition, int childPosition)
        {
            return true;
        }
    }
}
