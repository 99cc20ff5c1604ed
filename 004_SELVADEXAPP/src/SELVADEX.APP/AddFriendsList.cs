/*
 * Shows contacts that still need verification in an expandable list and lets the user act on them.
 * OnCreate builds the list with two header rows and loads ContactDataUtil's needs-verify groups.
 * It also subscribes to address-book and friend-change events that reload the same data on the UI
 * thread, and OnDestroy removes those subscriptions. Tapping a UserFriend child stores it in
 * userFriend and opens a bottom menu whose choices depend on the group name; each choice sends an
 * add or delete request for that stored friend and then refreshes. A search popup looks users up
 * by keyword, and an OK result for request 1001 sends a message to the stored friend.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Database;
using BasedComs.Droid.ToolTips;
using JG.AppCore;
using SELVADEX.BL;
using Android.Views.InputMethods;
using Android.Content.PM;
using System.Threading.Tasks;


namespace SELVADEX.APP
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Label = "My Activity")]
    public class AddFriendsList : BaseProtectedActivity, ExpandableListView.IOnGroupClickListener, IPopSearchListener
    {
        private RelativeLayout header;
        private HomeButton homeBtn;
        private TextView headerTitle;

        private ExpandableListView mListView;
        /// <summary>
        /// Created in InitListData. RefreshLocalData and the child-click handler both dereference
        /// it, so it must be set before either runs.
        /// </summary>
        private ContactListAdapter2 adapter = null;
        private ProgressBar loading;

        private SearchPopUtil searchUtil;
        private SearchListAdapter searchAdapter;


        /// <summary>
        /// Holds the friend from the most recent child tap on a UserFriend row. SendAddRequest,
        /// SendDeleteRequest and the 1001 result handler all read this single field, so they act on
        /// whichever friend was tapped last.
        /// </summary>
        private UserFriend userFriend;
        /// <summary>
        /// The bottom menu and its adapter are created together on the first ShowPopByName call and
        /// then reused. The adapter's item texts drive the switch in List_ItemClick.
        /// </summary>
        ConnerTextAdapter popAdapter;
        BottomDialogUtil popUtil;




        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);
                SetContentView(Resource.Layout.AddFriendsList);

                InitViews();
                InitListData();
                // These subscriptions come after the list is built because both handlers call
                // RefreshLocalData, which needs adapter. The matching removals in OnDestroy stop
                // the singletons from keeping references to this activity.
                UserBL.GetInstance().UserAddressBookChanged += FriendsValidationList_UserAddressBookChanged;
                ContactBL.GetInstance().OnUserFriendChanged += AddFriendsList_OnUserFriendChanged;
            }
            catch (Exception ex)
            {
                // If setup fails the screen cannot be used, so the dialog's only button closes the
                // activity.
                new MyAltertDialogBuilder(this).ShowNoCancel("初始化错误!", () => this.Finish());
            }

        }


        /// <summary>
        /// Returns a fixed page id to BaseProtectedActivity.
        /// </summary>
        protected override long GetPageId()
        {
            return 2000003;
        }


        void AddFriendsList_OnUserFriendChanged(object sender, UserFriendChangedArgs e)
        {
            // The refresh touches the adapter and the list view, so it is posted through
            // RunActionOnUIThread instead of running on the thread that raised the event.
            AppUtil.RunActionOnUIThread(this, new Action(() => this.RefreshLocalData()));
        }

        void FriendsValidationList_UserAddressBookChanged(object sender, EventArgs e)
        {
            AppUtil.RunActionOnUIThread(this, new Action(() => this.RefreshLocalData()));
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            UserBL.GetInstance().UserAddressBookChanged -= FriendsValidationList_UserAddressBookChanged;

            ContactBL.GetInstance().OnUserFriendChanged -= AddFriendsList_OnUserFriendChanged;
        }


        private void InitViews()
        {
            mListView = FindViewById<ExpandableListView>(Resource.Id.expandableListView);
            // Child taps open the action menu. Group taps are consumed by OnGroupClick.
            mListView.ChildClick += new EventHandler<ExpandableListView.ChildClickEventArgs>(eListView_ChildClick);
            mListView.SetOnGroupClickListener(this);

            homeBtn = FindViewById<HomeButton>(Resource.Id.homeBtn);

            header = FindViewById<RelativeLayout>(Resource.Id.head);

            headerTitle = FindViewById<TextView>(Resource.Id.head_title);
            headerTitle.Text = "添加好友";

            loading = FindViewById<ProgressBar>(Resource.Id.contact_progress);

            // Must run after mListView has been found, because the header rows are added to it.
            AddHeaderView();
        }

        /// <summary>
        /// Adds two header rows above the groups: a plain item view, and a phone-contacts row whose
        /// click opens AddByPhone.
        /// </summary>
        private void AddHeaderView()
        {
            View headview = LayoutInflater.Inflate(Resource.Layout.NewFriendItemView, null);
            mListView.AddHeaderView(headview);

            
            View phonefriend = LayoutInflater.Inflate(Resource.Layout.NewFriend, null);
            phonefriend.Click+= phoneView_Click;
            ImageView pohoticon = phonefriend.FindViewById<ImageView>(Resource.Id.NF_FriendIcon);
            pohoticon.SetBackgroundResource(Resource.Drawable.ADDFriendByPhone);
            TextView phonetxt1 = phonefriend.FindViewById<TextView>(Resource.Id.NF_FriendName);
            phonetxt1.Text = "手机联系人";
            TextView phonetxt2 = phonefriend.FindViewById<TextView>(Resource.Id.NF_Msg);
            // GetDimension already returns pixels, so the size is applied with ComplexUnitType.Px
            // to avoid scaling it a second time.
            float msgsize = this.Resources.GetDimension(Resource.Dimension.buddy_role_font_size);
            phonetxt2.SetTextSize(Android.Util.ComplexUnitType.Px, msgsize);
            phonetxt2.SetTextColor(this.Resources.GetColor(Resource.Color.buddy_role_font_color));
            phonetxt2.Text= "添加或邀请手机通讯录中的好友";
            ImageView rightimg = phonefriend.FindViewById<ImageView>(Resource.Id.imageMore);
            rightimg.Visibility = ViewStates.Visible;
   
            mListView.AddHeaderView(phonefriend);
        }
        
        private void phoneView_Click(object sender, EventArgs e)
        {
            Intent addbyphone = new Intent(this, typeof(AddByPhone));
            this.StartActivity(addbyphone);
            
        }

        private void InitListData()
        {
            try
            {
                loading.Visibility = ViewStates.Visible;
                // A null result from GetNeedVerifyLocalList is replaced by an empty list, so the
                // adapter always receives a collection. ExpandAllGroup opens every group once the
                // adapter is set.
                adapter = new ContactListAdapter2(this, ContactDataUtil.GetNeedVerifyLocalList() ?? new List<ContactGroupElement<IContact>>());
                mListView.SetAdapter(adapter);
                mListView.ExpandAllGroup(adapter);
            }
            catch (Exception ex)
            {
                //此数据异常，不处理
            }
            finally
            {
                // The whole load runs synchronously, so the spinner is shown and hidden within
                // this one call, whether loading succeeded or failed.
                loading.Visibility = ViewStates.Gone;
            }
        }


        [Java.Interop.Export()]
        public void OnView_Click(View v)
        {
            try
            {
                switch (v.Id)
                {
                    case Resource.Id.homeBtn:
                        this.Finish();
                        break;
                    case Resource.Id.buttonSearch://按钮搜索
                        SearchHandle();
                        break;
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
        }

        /// <summary>
        /// The search popup, its hint and an empty result adapter are created only on first use.
        /// The popup is then shown, anchored to the header, on every call.
        /// </summary>
        private void SearchHandle()
        {
            if (searchUtil == null)
            {
                searchUtil = new SearchPopUtil(this, this, false);//listview搜索
                searchUtil.InitSearchPop();
                searchUtil.PopEdit.Hint = string.Format("请输入手机号或{0}", "优信号");
                searchAdapter = new SearchListAdapter(this, new List<User>());
                searchUtil.PopList.Adapter = searchAdapter;
            }
            searchUtil.ShowSearchPop(header);
        }

        public void OnPopBack()
        {
        }

        /// <summary>
        /// An exception escaping an async void method would not reach the caller, so every
        /// exception is caught and shown as a toast. A nonzero Ret becomes an OperationException. A
        /// null Data shows the no-data state, and otherwise the single User found is handed to the
        /// adapter.
        /// </summary>
        public async void OnSubmit(string filterStr)
        {
            var progress = MsgDialog.Builder(this);
            progress.ShowProgress("查找中...");
            try
            {
                searchUtil.SearchBegin("正在搜索...");

                APITResult<User> retData = await UserBL.GetInstance().GetUserByKeywordAsync(filterStr);
                if (retData.Ret != 0)
                {
                    throw new OperationException(retData.Message);
                }
                if (retData.Data == null)
                {
                    searchAdapter.NoDataFind();
                }
                else
                {
                    searchAdapter.FindData(retData.Data);
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
            finally
            {
                // This is set in finally, so the empty-result text is in place even when the
                // search threw.
                searchUtil.EmptyView.Text = "未搜索到结果！";
                progress.Hide();
            }
        }

        public void SearchListItemClick(AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // The position indexes searchAdapter's results. Any failure while reading the row
                // or opening the detail screen is shown as a toast and the screen stays open.
                User user = searchAdapter.GetUser(e.Position);
                IntentUtil.RunToContactDetail(this, user.UserID);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
        }

        private void eListView_ChildClick(object sender, ExpandableListView.ChildClickEventArgs e)
        {
            try
            {
                // The group name decides the menu items in ShowPopByName. A UserFriend child opens
                // the action menu, a UserAddressBook child opens contact detail by CUserID, and
                // any other type is ignored.
                string groupName = adapter.GetGroupName(e.GroupPosition);
                IContact contact = adapter.GetChildItem(e.GroupPosition, e.ChildPosition);
                if (contact is UserFriend)
                {
                    this.userFriend = (UserFriend)contact;
                    ShowPopByName(groupName, contact);
                }
                else if (contact is UserAddressBook)
                {
                    var UserAddressBook = (UserAddressBook)contact;
                    IntentUtil.RunToContactDetail(this, UserAddressBook.CUserID);
                }
            }
            catch (Exception ex)
            {
                // A failure in this handler shows a dialog with no cancel option whose button
                // closes the activity.
                new MyAltertDialogBuilder(this).ShowNoCancel("初始化错误!", () => this.Finish());
            }

        }

        /// <summary>
        /// The local items list is filled after the adapter exists and passed in through
        /// UpdateData, so the reused adapter shows only the two choices for this tap. A group name
        /// that matches none of the three literals leaves the list empty, and the menu opens with
        /// no items.
        /// </summary>
        private void ShowPopByName(string name, IContact contact)
        {
            List<string> items = new List<string>(2);
            if (popUtil == null)
            {
                popUtil = new BottomDialogUtil(this);
                popAdapter = new ConnerTextAdapter(this, items);
                popUtil.List.ItemClick += List_ItemClick;
                popUtil.List.Adapter = popAdapter;
            }
            if (name == "待验证请求")
            {
                items.Add("同意加为好友");
                items.Add("拒绝加为好友");
            }
            else if (name == "等待对方验证")
            {
                items.Add("重新发送好友请求");
                items.Add("撤销好友请求");
            }
            else if (name == "黑名单")
            {
                items.Add("重新添加好友");
                items.Add("从黑名单移除");
            }
            popAdapter.UpdateData(items);
            popUtil.ShowDialog();
        }

        /// <summary>
        /// Dispatches on the tapped item's text, so these literals must match the ones in
        /// ShowPopByName exactly. Three choices send an add request and three send a delete
        /// request; only the progress text differs. Exceptions from the awaited requests, including
        /// OperationException for a nonzero Ret, end up in the alert.
        /// </summary>
        private async void List_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                string value = popAdapter[e.Position];
                switch (value)
                {
                    case "同意加为好友":
                        await this.SendAddRequest("正在同意请求...");
                        break;
                    case "拒绝加为好友":
                        await this.SendDeleteRequest("正在拒绝请求...");
                        break;
                    case "重新发送好友请求":
                        await this.SendAddRequest("正在发送请求...");
                        break;
                    case "撤销好友请求":
                        await this.SendDeleteRequest("正在撤销请求...");
                        break;
                    case "重新添加好友":
                        await this.SendAddRequest("正在发送请求...");
                        break;
                    case "从黑名单移除":
                        await this.SendDeleteRequest("正在移除...");
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                MsgDialog.Builder(this).ShowIconAlert("操作失败!", JG.AppCore.ExceptionUtil.GetExceptionMsg(ex));
            }
        }

        protected override async void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Handles only request 1001 when it returns an OK result with data. The returned
            // "message" extra is sent to userFriend.
            if (requestCode == 1001 && data != null && resultCode == Result.Ok)
            {
                try
                {
                    string retstr = data.GetStringExtra("message");
                    if (string.IsNullOrEmpty(retstr))
                    {
                        MsgToast.Builder(this).ShowIconToast("发布失败，请稍后重新发布！", MessageType.Info);
                    }
                    else
                    {

                        // userFriend must already have been set by an earlier child tap before
                        // this result arrives.
                        APIResult sendRes = await ContactBL.GetInstance().SendContactMsgAsync(userFriend.FriendUserName, retstr);
                        if (sendRes.Ret == 0)
                        {
                            MsgToast.Builder(this).ShowIconToast("好友验证已发送！", MessageType.Info);
                        }
                        else
                        {
                            // The server's message is shown when present; the fallback text is
                            // used only when that message is null.
                            MsgToast.Builder(this).ShowIconToast(sendRes.Message ?? "发送失败，请稍后重新发布！", MessageType.Info);
                        }
                    }

                }
                catch (Exception ex)
                {
                    MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
                }
            }
        }
        /// <summary>
        /// 好友请求 添加或者通过请求
        /// </summary>
        /// <param name="tipStr">提示语</param>
        private async Task SendAddRequest(string tipStr)
        {
            var progress = MsgDialog.Builder(this);
            progress.ShowProgress(tipStr);
            try
            {
                // The name sent is RemarkName when it is non-empty, and FriendUserName otherwise.
                // For example, an empty RemarkName with FriendUserName "x1" sends "x1".
                APITResult<UserFriend> retData = await ContactBL.GetInstance().AddUserFriendAsync(userFriend.GetUserID(), string.IsNullOrEmpty(userFriend.RemarkName) ? userFriend.FriendUserName : userFriend.RemarkName, userFriend.RequestWords);
                if (retData.Ret != 0)
                {
                    throw new OperationException(retData.Message);
                }

                // The returned status picks the toast: IsFriend, AddOut, or the blacklist value
                // compared as an int. Any other status shows no toast, but the list is still
                // refreshed.
                if (retData.Data != null && retData.Data.Status == UserFriendStatus.IsFriend)
                {
                    MsgToast.ShowToast(this, "成功加为好友");
                }
                if (retData.Data != null && retData.Data.Status == UserFriendStatus.AddOut)
                {
                    MsgToast.ShowToast(this, "已重新发送请求，请等待好友验证");
                }
                if (retData.Data != null && (int)retData.Data.Status == (int)IntentUtil.DeleteFriendState.黑名单)
                {
                    MsgToast.ShowToast(this, "好友已列入黑名单");
                }

                // The refresh runs only on success, because a nonzero Ret throws before reaching
                // it. The finally block always hides the progress dialog.
                this.RefreshLocalData();

                
            }
            finally
            {
                progress.Hide();
            }
        }

        /// <summary>
        /// 删除好友
        /// </summary>
        /// <param name="tipStr"></param>
        private async Task SendDeleteRequest(string tipStr)
        {
            var progress = MsgDialog.Builder(this);
            progress.ShowProgress(tipStr);
            try
            {
                // A nonzero Ret throws, and the error is shown in List_ItemClick's alert. On
                // success the list reloads from local data.
                APIResult retData = await ContactBL.GetInstance().DelUserFriendAsync(userFriend.GetUserID());
                if (retData.Ret != 0)
                {
                    throw new OperationException(retData.Message);
                }

                this.RefreshLocalData();

                
            }
            finally
            {
                progress.Hide();
            }
        }


        /// <summary>
        /// Replaces the adapter's groups with a fresh needs-verify list, using an empty list when
        /// the result is null. It then notifies the view and expands every group again.
        /// </summary>
        public void RefreshLocalData()
        {
            adapter.ChangeData(ContactDataUtil.GetNeedVerifyLocalList() ?? new List<ContactGroupElement<IContact>>());
            adapter.NotifyDataSetChanged();
            mListView.ExpandAllGroup(adapter);
        }

        /// <summary>
        /// Returning true marks the group click as handled, so the list does not collapse or expand
        /// the group. Groups stay as ExpandAllGroup left them.
        /// </summary>
        public bool OnGroupClick(ExpandableListView parent, View clickedView, int groupPosition, long id)
        {
            return true;
        }
    }
}
