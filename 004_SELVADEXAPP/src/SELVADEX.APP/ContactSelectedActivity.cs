/*
 * Runs a portrait-only contact picker whose pages live in a view pager, with the chosen contacts
 * shown as removable chips in a bottom scroll strip. OnCreate calls FindViews, Init and InitPager
 * in that order. Init reads the entry type from the intent, wires the bottom strip and confirm
 * button, and resets or rebuilds the shared ContactBL.mContactSelectionData. InitPager then picks
 * the fragment list for that entry type. Selection changes arrive through the static
 * ContactBL.ContactSelectionChanged event and through chip clicks, and both keep holderList in
 * step with the strip. The confirm button acts according to the entry type, and OnDestroy detaches
 * the handlers so the static event no longer points at a dead activity.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using BasedComs.Droid.ToolTips;
using JG.AppCore;
using System.Linq;
using SELVADEX.BL;
using System.Text;

namespace SELVADEX.APP
{
    [Activity(ScreenOrientation=ScreenOrientation.Portrait)]//强制为竖屏
    public class ContactSelectedActivity : AutoCloseReceiverFragmentActivity, IContactActivity
    {
        /// <summary>
        /// Entry mode read from the "ContactChoiceKey" intent extra. It decides the bottom strip
        /// wiring, how the selection is reset, which fragment list the pager gets, and what the
        /// confirm and back actions do.
        /// </summary>
        private ContactAdapterType entryType;
        /// <summary>
        /// Company the pager is scoped to. It defaults to 0 when the intent extra is absent.
        /// InitPager may overwrite it from AddPersonEntity, and ForwordChangeData and ForwordPager
        /// replace it when pages move forward.
        /// </summary>
        private long companyId;
        private HomeButton homeBtn;
        private TextView titleText;
        private Button cancelBtn;

        /// <summary>
        /// Pages are moved from code. ForwordPager and ForwordChangeData advance one page, and
        /// BackEventHandler goes back one.
        /// </summary>
        private UnScorllableViewPager viewpager;

        //底部组件，用于可滚动条
        private LinearLayout bottomLayout;
        /// <summary>
        /// Looked up in Init only for the six entry types that show the bottom strip, so it stays
        /// null for every other type.
        /// </summary>
        private MyHorizontalScrollView bottomScroll;
        /// <summary>
        /// Confirm button. It starts disabled and is enabled once the strip reports at least one
        /// chip.
        /// </summary>
        private Button SelectOk;
        private Dictionary<int, string> titleDic;
        /// <summary>
        /// Chips currently shown in the strip, one per selected contact. Lookups match on
        /// Contact.GetKey().
        /// </summary>
        private List<ContactBottomHolder> holderList;
        /// <summary>
        /// Hands out chip holders and takes removed ones back through AddHolderCache.
        /// </summary>
        private ContactBottomHolderManager holderUtil;
        private RelativeLayout header;
        private ContactFragmentsManagerHelper fragListManager;
        /// <summary>
        /// Created in InitPager. ForwordChangeData later swaps its fragments in place.
        /// </summary>
        private ContactViewPagerAdapter adapter;

        /// <summary>
        /// The setup calls depend on their order: Init needs the views found by FindViews, and
        /// InitPager needs the entryType and companyId that Init sets. Any exception during setup
        /// shows a dialog whose only button finishes the activity.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.ContactSelectLayout);
                FindViews();
                Init();
                InitPager();
            }
            catch (Exception ex)
            {
                new MyAltertDialogBuilder(this).ShowNoCancel(ExceptionUtil.GetExceptionMsg(ex), () => { this.Finish(); }, false);
            }
        }

        protected override void OnDestroy()
        {
            try
            {
                base.OnDestroy();

                // ContactSelectionChanged is static, so without this removal the process-wide
                // event would keep calling into this destroyed activity. Exceptions during cleanup
                // are ignored.
                ContactBL.ContactSelectionChanged -= ContactBL_ContactSelectionChanged;
                this.bottomScroll.OnBottomCountChanged -= bottomScroll_OnBottomCountChanged;
                bottomScroll.OnBottomClear -= bottomScroll_OnBottomClear;
            }
            catch (Exception e)
            {
            }

        }

        #region FindViews Etc...

        private void FindViews()
        {
            header = FindViewById<RelativeLayout>(Resource.Id.header);
            homeBtn = FindViewById<HomeButton>(Resource.Id.homebtn);
            // The home button runs the same back logic as the hardware back key.
            homeBtn.Click += (s, e) => { this.BackEventHandler();  };
            titleText = FindViewById<TextView>(Resource.Id.textview_mid);
            cancelBtn = FindViewById<Button>(Resource.Id.button_right);
            // Cancel finishes without setting a result or clearing the shared selection, unlike
            // BackEventHandler.
            cancelBtn.Click += (s, e) => { this.Finish();  };
            bottomLayout = FindViewById<LinearLayout>(Resource.Id.ContactSelectedBottom);
            viewpager = FindViewById<UnScorllableViewPager>(Resource.Id.ContactSelectedPager);
        }

        private void Init()
        {
            this.holderUtil = new ContactBottomHolderManager();
            this.holderList = new List<ContactBottomHolder>();
            // With no extra, the type defaults to BuildUpGroup. That type is not in the list
            // below, so the bottom strip is hidden.
            this.entryType = (ContactAdapterType)this.Intent.GetIntExtra("ContactChoiceKey", (int)ContactAdapterType.BuildUpGroup);

            // Only these six types get the chip strip, the confirm button and the selection
            // subscriptions. Any other type hides the whole bottom layout.
            if (this.entryType == ContactAdapterType.SendInfo ||
                this.entryType == ContactAdapterType.SendInfoByCompany ||
                this.entryType == ContactAdapterType.ForwordToInfo ||
                this.entryType == ContactAdapterType.SmsInvite ||
                this.entryType == ContactAdapterType.UnionSchollAddPerson ||
                this.entryType == ContactAdapterType.CompanyAddPerson)
            {
                this.bottomScroll = FindViewById<MyHorizontalScrollView>(Resource.Id.ContactChoceBottomScroll);
                this.SelectOk = FindViewById<Button>(Resource.Id.ContactSelectOk);
                // The button stays off until bottomScroll_OnBottomCountChanged reports a count
                // above zero.
                this.SelectOk.Enabled = false;
                this.SelectOk.Click += SelectOk_Click;

                ContactBL.ContactSelectionChanged += ContactBL_ContactSelectionChanged;
                this.bottomScroll.OnBottomCountChanged += bottomScroll_OnBottomCountChanged;
                this.bottomScroll.OnBottomClear += bottomScroll_OnBottomClear;

            }
            else
            {
                bottomLayout.Visibility = ViewStates.Gone;
            }

            // SendInfoByCompany keeps the existing shared selection, clones it through
            // ContactSelectCloneUtil, and rebuilds chips from it. Every other type starts with an
            // empty selection.
            if (this.entryType == ContactAdapterType.SendInfoByCompany)
            {
                companyId = this.Intent.GetLongExtra("CompanyIDKey", 0);
                ContactSelectCloneUtil.Clone();

                this.InitBottomData();

            }
            else if (entryType == ContactAdapterType.AddGroupMaster)
            {
                companyId = this.Intent.GetLongExtra("CompanyIDKey", 0);
                ContactBL.mContactSelectionData.Clear();

            }
            else
            {
                ContactBL.mContactSelectionData.Clear();
            }

        }

        #region 底部滚动条处理

        //如果存在已选择的联系人，则将底部数据初始化为联系人数据
        private void InitBottomData()
        {
            // Creates one chip per contact already selected and hooks each chip's click. All the
            // views are then added to the strip in a single call.
            List<View> list = new List<View>(ContactBL.mContactSelectionData.Values.Count);
            foreach (IContact c in ContactBL.mContactSelectionData.Values)
            {
                ContactBottomHolder holder = holderUtil.GetContactBottomHolder(this, c);
                holder.View.Click += View_Click;
                list.Add(holder.View);
                holderList.Add(holder);
            }

            this.bottomScroll.AddContentView(list,true);
        }

        /// <summary>
        /// Receives the chip count from the strip. For example, 3 chips enable the button with the
        /// text "确定(3)", while 0 disables it and shows plain "确定". Padding is set last, after
        /// AppUtil.BtnChangeStatusByCnt has styled the button.
        /// </summary>
        private void bottomScroll_OnBottomCountChanged(int dataCount)
        {
            try
            {
                if (dataCount == 0)
                {
                    this.SelectOk.Enabled = false;
                    SelectOk.Text = "确定";
                }
                else
                {
                    this.SelectOk.Enabled = true;
                    SelectOk.Text = string.Format("确定({0})", dataCount);
                }
                AppUtil.BtnChangeStatusByCnt(this,SelectOk, dataCount);

                int padH = this.Resources.GetDimensionPixelSize(Resource.Dimension.confirm_btn_paddingH);
                int padV = this.Resources.GetDimensionPixelSize(Resource.Dimension.confirm_btn_paddingV);
                this.SelectOk.SetPadding(padH, padV, padH, padV);
            }
            catch (Exception e)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(e));
            }
        }

        /// <summary>
        /// Acts according to entryType. An exception from any branch, including an
        /// OperationException for a missing role, ends up as a toast.
        /// </summary>
        private void SelectOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.entryType == ContactAdapterType.SendInfoByCompany || this.entryType == ContactAdapterType.AddGroupMaster)
                {
                    // -1 is Android's RESULT_OK, so the caller gets a success result with no
                    // intent data.
                    this.SetResult((Result)(-1));
                    this.Finish();
                }
                else if (this.entryType == ContactAdapterType.SendInfo)
                {
                    //要从联系人中，发送信息
                    //根据不同的机构，调到不同的信息类型界面
                    List<InfoReceive> ret = ContactBL.GetInstance().GetInfoReceiveListFromContactSelection();
                    // Collects the distinct recipient company IDs as a lazy query, which each
                    // Count() and First() evaluates again. Contacts from companies 5 and 7 give
                    // two IDs and are rejected with a dialog. Zero IDs means nothing was selected,
                    // and the click silently returns.
                    var companys = ret.Select(x => x.CompanyID).Distinct();
                    if (companys.Count() > 1)
                    {
                        new MyAltertDialogBuilder(this).ShowNoCancel("信息只能同时发送到一个机构的联系人,不能选择不同机构的联系人", true);
                        return;
                    }
                    if (companys.Count() == 0)
                    {
                        return;
                    }
                    var sendCompanyId = companys.First();
                    // A null sending role for the chosen company is treated as a data error.
                    Role role = RoleBL.GetInstance().GetCanSendRoleLocal(sendCompanyId);
                    if (role == null)
                    {
                        throw new OperationException("数据异常");
                    }
                    InfoUtil.RunToSelectInfoType(this, sendCompanyId, role.RoleID);
                }
                else if (entryType == ContactAdapterType.ForwordToInfo)
                {
                    // Forwarding goes ahead only when the intent carries "InfoDataKey"; otherwise
                    // the click does nothing. The company comes from the first recipient without
                    // SendInfo's single-company check. With no recipients, FirstOrDefault gives 0.
                    if (this.Intent.Extras.ContainsKey("InfoDataKey"))
                    {
                        var strJson = this.Intent.GetStringExtra("InfoDataKey");
                        var sendCompanyId = ContactBL.GetInstance().GetInfoReceiveListFromContactSelection().Select(x => x.CompanyID).FirstOrDefault();
                        Role role = RoleBL.GetInstance().GetCanSendRoleLocal(sendCompanyId);
                        if (role == null)
                        {
                            throw new OperationException("数据异常");
                        }
                        InfoUtil.RunToSelectInfoType(this, sendCompanyId, role.RoleID, strJson);
                    }
                }
                else if (entryType == ContactAdapterType.SmsInvite)
                {
                    //邀请短信
                    var list = ContactBL.GetInstance().GetInviteContactListFromContactSelection();
                    // Numbers are joined with ';' and null or empty ones are skipped. For example,
                    // 111, an empty number and 222 give "111;222;". If no number remains, nothing
                    // is sent and the activity stays open.
                    var numbers = list.Select(n => { return n.MobileNo; });
                    StringBuilder sb = new StringBuilder();
                    foreach (var number in numbers)
                    {
                        if (!string.IsNullOrEmpty(number))
                        {
                            sb.Append(number);
                            sb.Append(";");
                        }
                    }
                    string ret = sb.ToString();
                    if (string.IsNullOrEmpty(ret))
                    {
                        return;
                    }

                    // The invite text comes from the global setting stored under the SMS invite
                    // key.
                    CommonUtils.SendSMS(this, ret, UserBL.GetInstance().GetGlobalSetting(GlobalAppSettingKey.GetSmsInviteWordsKey()));
                    this.Finish();
                }
                else if (entryType == ContactAdapterType.UnionSchollAddPerson || entryType == ContactAdapterType.CompanyAddPerson)
                {
                    // UnionGroupAddPersonHandler is async void, so this click handler returns
                    // before the request finishes. The handler's exceptions are caught inside it,
                    // not by this try.
                    UnionGroupAddPersonHandler();
                }

            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex));
            }
        }

        /// <summary>
        /// 建立联盟组赠加赠班
        /// </summary>
         async void UnionGroupAddPersonHandler()
        {
            // Builds one GrpMember from AddPersonEntity, adds a Role for each selected contact,
            // and posts it. The progress dialog is hidden in finally whether the call succeeds or
            // throws.
            MsgDialog dialog = null;
            try
            {
                // With nothing selected, the handler returns silently before any permission check.
                if (ContactBL.mContactSelectionData.Count <= 0)
                {
                    return;
                }

                List<long> currRoleIds = ContactBL.GetInstance().GetGroupAdminRoleIDs(AddPersonEntity.GetInstance().CompanyId, 
                    AddPersonEntity.GetInstance().GroupId);
                // The user must hold at least one admin role in the target company and group.
                if (currRoleIds == null || currRoleIds.Count == 0)
                {
                    throw new OperationException("您没有权限管理该组下的人员。");
                }
                List<Role> addMemberList = null;
                long oldRoleId = 0;
                List<Contact> datalist = ContactBL.GetInstance().GetContactListFromContactSelection();
                if (datalist == null || datalist.Count <= 0)
                {
                    throw new OperationException("选择人员列表为空");
                }

                GrpMember gm = AddPersonEntity.GetInstance().CreateGrpMember();
                //添加角色列表
                foreach (var item in datalist)
                {
                    if (addMemberList == null || addMemberList.Count == 0 || oldRoleId == 0 || oldRoleId != item.CompanyID)
                    {
                        oldRoleId = item.CompanyID;
                        gm.CurrRoleID = currRoleIds[0];
                    }
                    // Only contacts with a nonzero RoleID and a positive CompanyID become roles;
                    // the rest are skipped without notice.
                    if (item.RoleID != 0 && item.CompanyID > 0)
                    {
                        gm.ContactRoles.Add(new Role() { RoleID = item.RoleID, RoleTypeID = item.RoleTypeID, CompanyID = item.CompanyID });
                    }
                }

                dialog = MsgDialog.Builder(this);
                dialog.ShowProgress("正在处理，请稍后...");
                var apiRet = await ContactBL.GetInstance().AddGroupMemberAsync(gm);
                // A nonzero Ret counts as failure, and the server's Message reaches the user
                // through the catch below.
                if (apiRet.Ret!=0)
                {
                    throw new OperationException(apiRet.Message);
                }
                MsgToast.ShowToast(this, "添加成功");
                // On success the caller gets RESULT_OK and the activity closes.
                this.SetResult((Result)(-1));
                this.Finish();

            }
            catch (Exception e)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(e));
            }
            finally
            {
                if (dialog != null)
                {
                    dialog.Hide();
                }
            }
        }


        #endregion 底部滚动条处理

        #endregion FindViews Etc...

        #region ViewPager Init etc...

        /// <summary>
        /// Picks one of two fragment lists. SCWithoutCompany opens straight into this.companyId.
        /// SCCompany starts from a company list built from cpyIds.
        /// </summary>
        private void InitPager()
        {
            // GetStringExtra returns null when the title extra is absent, and that null is passed
            // on as is.
            string title = Intent.GetStringExtra("TitleKey");
            this.fragListManager = new ContactFragmentsManagerHelper(
                this, viewpager, this,this.entryType);

            if (this.entryType == ContactAdapterType.SendInfoByCompany || this.entryType == ContactAdapterType.AddGroupMaster)
            {
                adapter = new ContactViewPagerAdapter(this.SupportFragmentManager,
                    this.fragListManager.GetFragmentList(FragmentListType.SCWithoutCompany, this.companyId, title));
            }
            else
            {
                List<long> cpyIds = null;
                // CompanyAddTeacher is not one of the bottom-strip types, so it gets these pages
                // but no confirm button.
                if (entryType == ContactAdapterType.CompanyAddPerson || entryType == ContactAdapterType.CompanyAddTeacher)
                {
                    #region 2014年9月22日12:01:13 修改添加联系人界面，取消机构单位选择界面
                    cpyIds = AddPersonEntity.GetInstance().ContactAddEntity.CpyIdList;
                    // Exactly one company, for example [42], skips the company page and opens
                    // company 42 directly. Two or more IDs, or a null list, use the SCCompany
                    // list.
                    if (cpyIds != null && cpyIds.Count == 1)
                    {
                        companyId = cpyIds[0];
                        adapter = new ContactViewPagerAdapter(this.SupportFragmentManager,
                        this.fragListManager.GetFragmentList(FragmentListType.SCWithoutCompany, this.companyId, title));
                    }
                    else
                    {
                        adapter = new ContactViewPagerAdapter(this.SupportFragmentManager,
                                this.fragListManager.GetFragmentList(FragmentListType.SCCompany, title, cpyIds));
                    }
                    #endregion
                }
                else if(entryType == ContactAdapterType.UnionSchollAddPerson)
                {
                    // With AddType 1, the company comes from AddPersonEntity.CompanyId rather than
                    // from the ID list.
                    if (AddPersonEntity.GetInstance().ContactAddEntity.AddType == 1)
                    {
                        companyId = AddPersonEntity.GetInstance().CompanyId;
                        adapter = new ContactViewPagerAdapter(this.SupportFragmentManager,
                        this.fragListManager.GetFragmentList(FragmentListType.SCWithoutCompany, this.companyId, title));
                    }
                    else
                    {
                        cpyIds = AddPersonEntity.GetInstance().ContactAddEntity.CpyIdList;
                        adapter = new ContactViewPagerAdapter(this.SupportFragmentManager,
                                this.fragListManager.GetFragmentList(FragmentListType.SCCompany, title, cpyIds));
                    }
                }
                else
                {
                    // Every remaining type passes a null cpyIds.
                    adapter = new ContactViewPagerAdapter(this.SupportFragmentManager,
                    this.fragListManager.GetFragmentList(FragmentListType.SCCompany, title, cpyIds));
                }
            }

            // The adapter is attached and the pager is reset to the first page.
            viewpager.Adapter = adapter;
            this.viewpager.SetCurrentItem(0, true);
            
        }

        #endregion ViewPager Init etc...

        #region ContactBL ContactSelectionChanged Event

        /// <summary>
        /// Acts only when the sender is a ContactOrGroupSelectAdapter. A checked contact gets a new
        /// chip appended. An unchecked contact has its chip found by GetKey() and removed, and if
        /// no chip matches, nothing happens.
        /// </summary>
        private void ContactBL_ContactSelectionChanged(object sender, ContactSelectionEventArgs e)
        {
            try
            {
                ContactOrGroupSelectAdapter adapter = sender as ContactOrGroupSelectAdapter;
                if (adapter != null)
                {
                    if (e.IsCheckd)
                    {
                        ContactBottomHolder holder = holderUtil.GetContactBottomHolder(this, e.mContact);
                        holder.View.Click += View_Click;
                        this.bottomScroll.AddContentView(holder.View,true);
                        holderList.Add(holder);
                    }
                    else
                    {
                        string id = e.mContact.GetKey();
                        ContactBottomHolder holder = holderList.Find(n => n.Contact.GetKey().Equals(id));
                        if (holder == null || holder.View == null)
                        {
                            return;
                        }
                        this.RemoveBottomHolderItem(holder);
                    }
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex));
            }
        }

        /// <summary>
        /// Tapping a chip finds its holder by comparing the view's Tag with the contact key. The
        /// chip is removed from the strip, and then SwitchContactSelection toggles the contact in
        /// the shared selection.
        /// </summary>
        private void View_Click(object sender, EventArgs e)
        {
            ContactBottomHolder holder;
            try
            {
                View v = sender as View;
                holder = holderList.Find(n => n.Contact.GetKey().Equals((string)v.Tag));
                if (holder.View == null)
                {
                    return;
                }
                this.RemoveBottomHolderItem(holder);
                ContactBL.SwitchContactSelection(holder, holder.Contact, holder.Contact);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex));

            }
        }

        /// <summary>
        /// The click handler is detached before the holder goes back to the cache, so a reused view
        /// does not gain a second View_Click subscription. The view then leaves the strip and the
        /// list.
        /// </summary>
        private void RemoveBottomHolderItem(ContactBottomHolder item)
        {
            item.View.Click -= View_Click;
            this.bottomScroll.RemoveContentView(item.View);
            this.holderList.Remove(item);
            this.holderUtil.AddHolderCache(item);
        }

        #endregion ContactBL ContactSelectionChanged Event

        /// <summary>
        /// When the strip reports it was cleared, this empties the shared selection and returns
        /// every holder to the cache. The strip's own views are not removed here.
        /// </summary>
        private void bottomScroll_OnBottomClear()
        {
            ContactBL.mContactSelectionData.Clear();
            foreach (ContactBottomHolder item in this.holderList)
            {
                item.View.Click -= View_Click;
                this.holderUtil.AddHolderCache(item);
            }

            this.holderList.Clear();
        }

        /// <summary>
        /// On any page after the first, back moves one page back. On the first page,
        /// SendInfoByCompany calls ContactSelectCloneUtil.ContactSelectCancel instead of clearing.
        /// Other types clear the shared selection and the clone. Both paths return Canceled.
        /// </summary>
        private void BackEventHandler()
        {
            if (this.viewpager.CurrentItem != 0)
            {
                this.viewpager.SetCurrentItem(this.viewpager.CurrentItem - 1,true);
            }
            else if (entryType == ContactAdapterType.SendInfoByCompany)
            {
                ContactSelectCloneUtil.ContactSelectCancel();
                this.SetResult(Result.Canceled);
                this.Finish();
            }
            else
            {
                ContactBL.mContactSelectionData.Clear();
                ContactSelectCloneUtil.Clear();
                this.SetResult(Result.Canceled);
                this.Finish();
            }
        }

        //捕捉回退事件，相当于调用ONBackPress
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            // Only a Back key-down reaches BackEventHandler. Returning true consumes every key
            // event, including Back key-up and other keys.
            if (keyCode == Keycode.Back && e.Action == KeyEventActions.Down)
            {
                if (keyCode == Keycode.Back)
                {
                    this.BackEventHandler();
                }
            }

            return true;//必须设计为true
        }

        public void ForwordChangeData(List<Android.Support.V4.App.Fragment> fragList,long companyid)
        {
            // The index is read before the fragments change and the pager moves one page on, for
            // example from 0 to 1. A null list becomes empty, and companyId is updated after the
            // move.
            int current = this.viewpager.CurrentItem;
            fragList = fragList == null ? new List<Android.Support.V4.App.Fragment>() : fragList;
            adapter.ChangeData(fragList);
            this.viewpager.SetCurrentItem(current + 1,true);
            companyId = companyid;
        }

        public void BackPager()
        {
        }

        public void ForwordPager(long companyId)
        {
            // Records the company and moves forward one page without changing the fragments.
            this.companyId = companyId;
            this.viewpager.SetCurrentItem(this.viewpager.CurrentItem + 1,true);
        }
    }
}
