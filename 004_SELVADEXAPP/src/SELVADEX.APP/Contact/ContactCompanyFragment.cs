/*
 * Shows companies and people in an expandable list with a letter index beside it, and decides what
 * a tap does from the entry type given at construction. OnCreateView inflates the layout once,
 * wires the views in FindViews and fills the list through InitDatas, which builds the
 * CompanySelectAdapter and the index; later calls reuse the same root view and adapter. Row taps
 * go from eListView_ChildClick to ListViewClickHandler, which raises OnCompanyClick for companies
 * or opens a screen for people. The top-right menu, shown only for the address-list entry type,
 * opens the phone contact picker or reloads contacts in the background and then refreshes the
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Support.V4.App;
using SELVADEX.BL;
using Android.Graphics;
using Android.Util;
using JG.AppCore;
using JG.AppCore.Utils;
using BasedComs.Droid.ToolTips;

namespace SELVADEX.APP
{
    public class ContactCompanyFragment : Fragment, IIndexSelectListener, ExpandableListView.IOnGroupClickListener, IContactFragment
    {
        public const String TagTip = "ContactFragment";
        /// <summary>
        /// Decides three things: whether the back button shows, whether the more button shows, and
        /// what tapping a person does.
        /// </summary>
        private ContactAdapterType entryType;
        private string title;
        /// <summary>
        /// Set only by the three-argument constructor and null otherwise; it is handed unchanged to
        /// the CompanySelectAdapter.
        /// </summary>
        private List<long> cpyIdList;//选择这些公司下的员工

        //界面元素
        View rootView = null;//根view
        DynamicIndextHelper indexHelper;//索引助手

        TextView titleText;
        RelativeLayout header;//标题头部
        RelativeLayout rootLayout;//页面容器
        ExpandableListView eListView;//联系人列表
        CompanySelectAdapter adapter;//公司列表适配器
        LinearLayout indexLayout;
        TextView tip;
        ImageButton moreBtn;
        Button searchBtn;//搜索按钮

        /// <summary>
        /// Parallel to the picture list built in GetDefaultMenuItemList, so popNames[i] is the text
        /// resource of the menu row at position i; morePopList_ItemClick relies on this order.
        /// </summary>
        List<int> popNames;
        PopWindowUtil popUtil;
        /// <summary>
        /// Starts as an empty delegate, so raising it from ListViewClickHandler needs no null check
        /// even when nobody has subscribed.
        /// </summary>
        public event CompanySelectEvent OnCompanyClick = delegate { };

        public ContactCompanyFragment(ContactAdapterType entryType, string title)
            : base()
        {
            this.entryType = entryType;
            this.title = title;

        }
        public ContactCompanyFragment(ContactAdapterType entryType, string title, List<long> cpyIdList)
            : base()
        {
            this.entryType = entryType;
            this.title = title;
            this.cpyIdList = cpyIdList;
        }

        #region 生命周期
        public override void OnStart()
        {
            base.OnStart();
            Log.Debug(TagTip, "OnStart");
        }

        public override void OnResume()
        {
            base.OnResume();
            Log.Debug(TagTip, "OnResume");
        }

        public override void OnPause()
        {
            base.OnPause();
            Log.Debug(TagTip, "OnPause");
        }

        public override void OnStop()
        {
            base.OnStop();
            Log.Debug(TagTip, "OnStop");
        }

        public override void OnAttach(Android.App.Activity activity)
        {

            base.OnAttach(activity);
            Log.Debug(TagTip, "OnAttach");
        }

        public override void OnDetach()
        {
            base.OnDetach();
            Log.Debug(TagTip, "OnDetach");
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            Log.Debug(TagTip, "OnDestroy");
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Log.Debug(TagTip, "OnCreate");
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The view is built only on the first call and the same instance is returned
            // afterwards, so the list, adapter and index keep their state when the fragment's view
            // is recreated.
            if (rootView == null)//防止覆盖已经创建的页面
            {
                indexHelper = new DynamicIndextHelper(Activity);
                rootView = inflater.Inflate(Resource.Layout.contactlist_layout, null);
                FindViews(rootView);
                InitDatas();
            }
            Log.Debug(TagTip, "OnCreateView");
            return rootView;
        }
        public override void OnDestroyView()
        {
            base.OnDestroyView();
            // A view can have only one parent, so the cached root view is detached here; otherwise
            // returning it again from OnCreateView would fail when it is added to the new
            // container.
            if (rootView != null && rootView.Parent != null)
            {
                ((ViewGroup)rootView.Parent).RemoveView(rootView);
            }
            Log.Debug(TagTip, "OnDestroyView");
        }
        #endregion

        public void HanlderNewFriendPush(SELVADEX.BL.MenuUnReadCountChangedEventArgs e)
        {
            adapter.UpdateCompanyLocalNode(e.UnReadCount, e.MenuKey);
        }

        #region 初始化
        /// <summary>
        /// 初始化界面元素布局
        /// </summary>
        /// <param name="view"></param>
        private void FindViews(View view)
        {
            HomeButton backBtn = view.FindViewById<HomeButton>(Resource.Id.HomeBtn);
            // The address-list entry hides the back button; every other entry type shows it and
            // turns a tap into a simulated Back key press on the host activity.
            if (entryType != ContactAdapterType.AddressList)
            {
                backBtn.Visibility = ViewStates.Visible;
                backBtn.Click += (_o, _ea) =>
                {
                    ((Android.App.Activity)Activity).OnKeyDown(Keycode.Back, new KeyEvent(KeyEventActions.Down, Keycode.Back));
                };
            }
            else
                backBtn.Visibility = ViewStates.Gone;

            titleText = view.FindViewById<TextView>(Resource.Id.TitleTv);
            titleText.Text = title;
             
            eListView = view.FindViewById<ExpandableListView>(Resource.Id.tip_lv);
            eListView.ChildClick += eListView_ChildClick;
            // Because OnGroupClick returns true, group taps are consumed and groups stay in the
            // expanded state set by ContactUtil.ExpandAllGroup.
            eListView.SetOnGroupClickListener(this);
            indexLayout = view.FindViewById<LinearLayout>(Resource.Id.Index_Layout);
            tip = view.FindViewById<TextView>(Resource.Id.Tip_Tv);

            searchBtn = view.FindViewById<Button>(Resource.Id.searchBtn);
            searchBtn.Click+=new EventHandler(searchBtn_Click);

            rootLayout = view.FindViewById<RelativeLayout>(Resource.Id.Contact_List_Layout);
            header = view.FindViewById<RelativeLayout>(Resource.Id.HeaderLayout);

            moreBtn = view.FindViewById<ImageButton>(Resource.Id.More_Btn);
            moreBtn.Click += moreBtn_Click;
        }

        private List<IDefaultMenuItem> GetDefaultMenuItemList()
        {

            // popNames is rebuilt on every call, so the click handler always matches positions
            // against the list that backs the adapter just created.
            popNames = new List<int>(2);
            List<int> picList = new List<int>(2);

            popNames.Add(Resource.String.default_menu_addphonecontact);
            picList.Add(Resource.Drawable.ic_reminder_a);

            popNames.Add(Resource.String.default_menu_asynccontact);
            picList.Add(Resource.Drawable.ic_refresh_contact);

            // Both lists have two entries in the same order, so menu row 0 adds phone contacts and
            // row 1 reloads contacts.
            List<IDefaultMenuItem> menuList = ExpandMethods.SubTypeToParentType<DefaultMenuItem, IDefaultMenuItem>(DefaultMenuItem.CreateMenuItems(Activity, picList, popNames));

            return menuList;
        }


        private void moreBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The popup helper is created lazily on the first tap and reused afterwards.
                if (popUtil == null)
                    popUtil = new PopWindowUtil(Activity);

                // Sized from the current layout: half the root width, the full root width, and the
                // root height minus the header height. The adapter and item handler are attached
                // only when InitHalfPop returns false.
                if (!popUtil.InitHalfPop(rootLayout.Width / 2, rootLayout.Width, rootLayout.Height - header.Height, -2,LayoutRules.AlignParentRight))
                {
                    popUtil.SetHalfBgResId(Android.Resource.Color.Transparent);
                    DefaultMenuListAdapter popAdapter = new DefaultMenuListAdapter(Activity,
                                                    GetDefaultMenuItemList(), 0, 0, 0, 0, 0);
                    popUtil.halfList.Adapter = popAdapter;
                    // Removing the handler before adding it keeps exactly one subscription even if
                    // this block runs more than once.
                    popUtil.halfList.ItemClick -= morePopList_ItemClick;
                    popUtil.halfList.ItemClick += morePopList_ItemClick;

                }
                popUtil.ShowHalfPopAsDropDown(header, 0, 0);



            }
            catch (Exception ex)
            {
                MsgToast.Builder(Activity).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
        }

        private void morePopList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {

            try
            {
                #region 顶栏菜单点击处理
                // The tapped position is mapped back to a text resource through popNames rather
                // than compared with a fixed index.
                if (popNames[e.Position] == Resource.String.default_menu_addphonecontact)//添加手机联系人
                    IntentUtil.RunSelectContact(Activity, GetString(Resource.String.default_menu_addphonecontact),
                                     ContactAdapterType.SmsInvite, 0);

                else if (popNames[e.Position] == Resource.String.default_menu_asynccontact)//同步联系人
                    FreshHandle();
                #endregion
            }
            catch (Exception ex)
            {
                MsgToast.Builder(Activity).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
            finally
            {
                // Runs after either action or an exception, so the popup always closes after a
                // selection.
                popUtil.halfPop.Dismiss();
            }
        }

        public void InitDatas()
        {
            // The adapter is created and attached only once; later calls keep the existing adapter
            // and only refresh the index and the more button.
            if (adapter == null)
            {
                adapter = new CompanySelectAdapter(Activity, entryType, cpyIdList);
                eListView.SetAdapter(adapter);
                ContactUtil.ExpandAllGroup(eListView, adapter);
            }
            InitIndexView();
            if (entryType == ContactAdapterType.AddressList)
                moreBtn.Visibility = ViewStates.Visible;
            else
                moreBtn.Visibility = ViewStates.Gone;
        }
        private void refreshBtn_Click(object sender, EventArgs e)
        {
            FreshHandle();
        }

        /// <summary>
        /// 重新刷新人员
        /// </summary>
        private void FreshHandle()
        {
            var msgDialog = MsgDialog.Builder(Activity);
            // The progress dialog is shown on the UI thread before the work is queued and hidden
            // in the worker's finally block, so it closes on both success and failure.
            msgDialog.ShowProgress("加载中...");
            try
            {
                // The reload runs on a pool thread. Every UI change afterwards is posted back
                // through moreBtn.RunActionOnUIThread because views may be touched only from the
                // UI thread.
                System.Threading.ThreadPool.QueueUserWorkItem(async o=>{
                    try
                    {
                        await ContactBL.GetInstance().RefreshContact();

                        moreBtn.RunActionOnUIThread(() =>
                        {
                            this.InitDatas();
                            MsgToast.ShowToast(Activity, "加载完成", ToastLength.Short);
                        }); 
                    }
                    catch (Exception ex)
                    {
                        moreBtn.RunActionOnUIThread(() =>
                        {
                            MsgToast.Builder(Activity).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
                        }); 
                    }
                    finally
                    {
                        moreBtn.RunActionOnUIThread(msgDialog.Hide);
                    }
                
                });
            }
            catch (Exception ex)
            {
                MsgToast.Builder(Activity).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
            
        }
        private void searchBtn_Click(object sender, EventArgs e)
        {
            
            
        }

        private List<ContactGroupElement<IContact>> popUtil_OnSearch(string filter)
        {
            
            Log.Debug("search",filter);
            
            return null;
        }

        /// <summary>
        /// 对界面上内容进行更新
        /// </summary>
        public void Update()
        {
            try
            {
                // With an adapter present, its data is reloaded and the list is notified and
                // re-expanded; without one, InitDatas creates it.
                if (adapter != null)
                {
                    adapter.InitDatas();
                    adapter.NotifyDataSetChanged();

                    ContactUtil.ExpandAllGroup(eListView, adapter);
                }
                else
                {
                    this.InitDatas();
                }
            }
            catch (Exception ex)
            {
                // Errors here are only logged, not shown to the user.
                Log.Debug("error", ex.GetExceptionMsg());
            }
            
        }

        private void eListView_ChildClick(object sender, ExpandableListView.ChildClickEventArgs e)
        {
            try
            {
                IContact element = adapter.GetChildItem(e.GroupPosition, e.ChildPosition);
                // The group at the tapped group position supplies the source type that is passed
                // along with the tapped child.
                ListViewClickHandler(element, ((ContactGroupElement<IContact>)adapter.GetGroup(e.GroupPosition)).SourceType);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(Activity).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
        }

        /// <summary>
        /// ExpandableListView单击处理
        /// </summary>
        /// <param name="element"></param>
        /// <param name="sourceType"></param>
        private void ListViewClickHandler(IContact element, ContactSourceTypeDroid sourceType)
        {
            try
            {
                // IDs 4044 to 4047 are handled before the data type is checked. Each shows a
                // dialog or opens a screen and returns, and the 4046 and 4047 branches also clear
                // an unread counter.
                var id = element.GetID();

                if (id == 4044)
                {
                    new MyAltertDialogBuilder(Activity).ShowNoCancel("温馨提示", "暂不支持群聊", true);
                    return;
                }
                if (id == 4045)
                {
                    IntentUtil.RunToDingYueContactActivity(Activity);
                    return;
                }
                if (id == 4046)
                {
                    IntentUtil.RunToFriendsValidationActivity(Activity);
                    UnReadCountBL.GetInstance().ClearMenuUnReadCount(PushUnReadKey.微友通知.ToString());
                    return;
                }
                if (id == 4047)
                {
                    
                    IntentUtil.RunToUnApprovedListActivity(Activity);
                    // The counter for this key is cleared only when it is above zero, while the
                    // 4046 branch clears its key unconditionally.
                    if (UnReadCountBL.GetInstance().GetMenuUnreadCount(PushUnReadKey.微友审请.ToString()) > 0)
                    { 
                        UnReadCountBL.GetInstance().ClearMenuUnReadCount(PushUnReadKey.微友审请.ToString()); 
                    }
                    return;
                }

           
                var datatype = element.GetDataType();
                //当点击的是公司时
                if (datatype == ContactSelectionType.Company)
                {
                    // A company with ID 4043 is reported with AddressListByCompany and any other
                    // company with ContactListBySelect; opening its members is left to the
                    // OnCompanyClick subscriber.
                    OnCompanyClick((IContact)element, (id == 4043?ContactSourceTypeDroid.AddressListByCompany:ContactSourceTypeDroid.ContactListBySelect));
                }
                else//当点击的是个人时
                {
                    var userid = element.GetUserID();
                    var roleid = element.GetRoleID();
                    var name= element.GetTitle();
                    // For people the entry type decides the action: SendPM opens a message screen,
                    // ForwordToPm asks for confirmation and returns the user ID, and every other
                    // type opens the contact detail screen.
                    if (entryType == ContactAdapterType.SendPM)
                    {
                        IntentUtil.RunPMActivity(Activity, userid, PMEntryType.EntryByContactDetail);
                    }
                    else if (entryType == ContactAdapterType.ForwordToPm)
                    {
                        new MyAltertDialogBuilder(Activity).Show("", string.Format("确定转发给：{0}？", name), "确定", "取消", () =>
                        {
                            // On confirmation the user ID goes back to the caller under
                            // "UserIdKey" with result Ok, and the host activity finishes.
                            Android.Content.Intent intent = new Android.Content.Intent();
                            intent.PutExtra("UserIdKey", userid);
                            Activity.SetResult(Android.App.Result.Ok, intent);
                            Activity.Finish();
                        }, null);
                    }
                    else
                    {
                        IntentUtil.RunToContactDetail(Activity, userid, userid, string.Empty);
                    }
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(Activity).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
        }
        #endregion

        #region 侧边栏处理

        public void InitIndexView()
        {
            //返回需要传入动态栏的数组
            List<string> array = ContactUtil.GetIndexStrArray(adapter.GetDataSource());
            // With no letters, the index column is hidden and the method returns before the helper
            // is touched.
            if (array == null || array.Count <= 0)
            {
                indexLayout.Visibility = ViewStates.Gone;
                return;
            }
            if (indexLayout.Visibility != ViewStates.Visible)
                indexLayout.Visibility = ViewStates.Visible;
            // A layout that already has children is updated in place by the helper; an empty one
            // is built for the first time.
            if (indexLayout.ChildCount > 0)//根据需要更新
                indexHelper.UpdateByNeeded(array);
            else//初始化
                indexHelper.InitIndexLayout(indexLayout, array);
            // The listener is set again on every call, so the helper always reports index events
            // back to this fragment.
            indexHelper.SetSelectListener(this);
        }

        public void OnIndexDown()
        {
        }

        public void OnIndexUp()
        {
            // The floating letter shown while dragging is hidden once the finger lifts.
            tip.Visibility = ViewStates.Gone;
        }

        public void OnSelecting(string selectStr)
        {
            tip.Visibility = ViewStates.Visible;
            tip.Text = selectStr;

            // A negative position means no group matches the letter, and the list is left where it
            // is.
            int position = adapter.GetIndexByFilter(selectStr);
            if (position < 0)
                return;
            eListView.SetSelectedGroup(position);
        }
        #endregion

        public bool OnGroupClick(ExpandableListView parent, View clickedView, int groupPosition, long id)
        {
            // Returning true marks the group click as handled, so the list never collapses or
            // expands a group on tap.
            return true;
        }
    }
}
