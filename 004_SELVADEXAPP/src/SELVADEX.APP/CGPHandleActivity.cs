/*
 * Shows the members of one contact group, or its group admins, in a four-column grid and lets an
 * editable screen remove or add people. RunCGPHandleActivity stores the company, group and role in
 * the CGPHandle singleton and passes the display flags as intent extras. InitValue then builds the
 * grid, wires handlers according to those flags and loads the list from ContactBL. In admin mode a
 * delete is applied at once; otherwise deletes are cached in the adapter until moreBtn commits
 * them or cancel drops them. Returned picker results and ContactBL change events reload the whole
 * list, and OnDestroy clears CGPHandle and detaches the handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Database;
using Android.OS;
using Android.Webkit;
using Android.Util;

using Android.Widget;
using Android.Views;
using BasedComs.Droid;
using BasedComs.Droid.ToolTips;
using SELVADEX.BL;
using JG.AppCore;


namespace SELVADEX.APP
{
    /// <summary>
    /// 群维护（CGP = ChangeGroupPerson）
    /// </summary>
    [Activity(Label = "CGPHandleActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class CGPHandleActivity : GridViewActivity
    {
        /// <summary>
        /// Request code for ContactAddPersonActivity; an Ok result with this code reloads the grid,
        /// while the admin picker uses the literal 11009 instead.
        /// </summary>
        public const int AddPersonRequest = 9;
        private CGPHandleAdapter adapter;
        /// <summary>
        /// False means a read-only grid: InitGridView returns before any delete, click, touch or
        /// change-event handler is attached.
        /// </summary>
        private bool isEditable;
        /// <summary>
        /// True switches the list source to group admins and makes each delete take effect
        /// immediately instead of being cached.
        /// </summary>
        private bool isAddGroupMaster;
        /// <summary>
        /// Read with GetShortExtra to match the short that RunCGPHandleActivity puts; it filters
        /// which members InitGridViewData loads.
        /// </summary>
        private int curRoleTypeId;

        protected Dictionary<string, IContact> mContactSelectionData;//联系人缓存数据

        
        /// <summary>
        /// Clears the shared CGPHandle state and detaches from the ContactBL event so the destroyed
        /// activity is no longer called back; one catch covers every step, so a throw skips the
        /// steps after it.
        /// </summary>
        protected override void OnDestroy()
        {
            try
            {
                base.OnDestroy();
                CGPHandle.Clear();
                adapter.OnDeleted -= adapter_OnDeleted;
                ContactBL.GetInstance().OnContactGroupAndContactChanged -= CGPHandleActivity_OnContactGroupAndContactChanged;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// OnContactGroupAndContactChanged事件
        /// </summary>
        void CGPHandleActivity_OnContactGroupAndContactChanged(object sender, ContactGroupAndContactChangedArgs e)
        {
            // InitGridViewData replaces the adapter's data, so the refresh is routed through the
            // UI-thread helper.
            AppUtil.RunActionOnUIThread(this, () =>
               {
                   try
                   {
                       // Only a real change (state not NoChange) to the same company and group
                       // held in CGPHandle triggers a reload; changes to other groups are ignored.
                       if (e.state != DBState.NoChange && e.CompanyID == CGPHandle.Instance().Company.CompanyID &&
                          e.GroupID == CGPHandle.Instance().ContactGroup.GroupID)
                       {
                           InitGridViewData();
                       }
                   }
                   catch (Exception) { }
               });
        }

        /// <summary>
        /// 初始化值
        /// </summary>
        protected override void InitValue()
        {
            base.InitValue();
            InitGridView();

            // Set by RunCGPHandleActivity from its title argument.
            string titleKey = Intent.GetStringExtra("TitleKey");
            headerTitle.Text = titleKey;
        }

        private void InitGridView()
        {
            mGridView.SetNumColumns(4);
            int vcgap = Resources.GetDimensionPixelSize(Resource.Dimension.GroupContactGridItemSpace);
            mGridView.SetHorizontalSpacing(vcgap);
            mGridView.SetVerticalSpacing(vcgap);
            // Five gaps are subtracted (both edges plus three between four columns) and the rest
            // is floored by integer division, e.g. width 1080 and gap 12 give (1080 - 60) / 4 =
            // 255 pixels.
            int columnWidth = (Resources.DisplayMetrics.WidthPixels - vcgap * (4 + 1)) / 4;
            mGridView.SetColumnWidth(columnWidth);
            mGridView.StretchMode = StretchMode.ColumnWidth;

            // The launcher always puts these keys; the false/false/0 defaults apply only when
            // another intent starts the activity.
            isEditable = Intent.GetBooleanExtra("BooleanKey", false);
            isAddGroupMaster = Intent.GetBooleanExtra("BooleanKey2", false);
            curRoleTypeId = Intent.GetShortExtra("RoleTypeIdKey", 0);
            // The adapter starts empty and receives the same width and flags; InitGridViewData
            // fills it right after.
            adapter = new CGPHandleAdapter(this, new List<IContact>(), columnWidth, isEditable, isAddGroupMaster);
            mGridView.Adapter = adapter;
            InitGridViewData();

            //隐藏按钮
            moreBtn.Visibility = Android.Views.ViewStates.Gone;
            cancleBtn.Visibility = Android.Views.ViewStates.Gone;


            if (!isEditable)
            {
                // In read-only mode the grid is also never refreshed by ContactBL changes, because
                // that subscription comes after this return.
                return;
            }

            adapter.OnDeleted += new EventHandler<IContact>(adapter_OnDeleted);

            //gridView空白处 跟 取消按钮 的事件
            mGridView.SetOnTouchListener(new MyTouch(mGridView, cancleBtn));
            ContactBL.GetInstance().OnContactGroupAndContactChanged += CGPHandleActivity_OnContactGroupAndContactChanged;


            mGridView.ItemClick += mGridView_ItemClick;

            // Admin deletes are applied at once, so the commit and cancel buttons get no handlers;
            // the Back key still leaves edit mode through OnKeyDown.
            if (isAddGroupMaster)
            {
                return;
            }
            cancleBtn.Click += new EventHandler(Cancel_Click);
            moreBtn.Click += new EventHandler(moreBtn_Click);
        }

        /// <summary>
        /// 初始化网格视图数据源
        /// </summary>
        private void InitGridViewData()
        {
            // Starting from an empty list means a null result from ContactBL shows an empty grid
            // instead of failing.
            List<IContact> list = new List<IContact>();
            if (isAddGroupMaster)//管理员
            {
                // A null admin list becomes empty before being converted to a list of IContact.
                List<GroupAdmin> listGroupAdminLocal = ContactBL.GetInstance().GetGroupAdmin(CGPHandle.Instance().ContactGroup.GroupID) ?? new List<GroupAdmin>();
                list = listGroupAdminLocal.SubTypeToParentType<GroupAdmin, IContact>();
            }
            else
            {
                // Members are filtered by group, curRoleTypeId and the PbGroup source; the lists
                // under every key are concatenated in dictionary order.
                Dictionary<string, List<Contact>> dicTempLocal = ContactBL.GetInstance().GetContactIndexLocal(CGPHandle.Instance().ContactGroup.GroupID, curRoleTypeId, ContactSourceType.PbGroup);
                if (dicTempLocal != null && dicTempLocal.Keys.Any())
                {
                    foreach (List<Contact> item in dicTempLocal.Values)
                    {
                        list.AddRange(item);
                    }
                }
            }
            // Replaces the adapter's whole data set, so each reload rebuilds the grid from
            // scratch.
            adapter.UpdateDataList(list);
        }

        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            // While the adapter is in edit mode, Back ends editing and returning true keeps the
            // activity open; otherwise Back behaves normally.
            if (keyCode == Keycode.Back && e.Action == KeyEventActions.Down && adapter.IsEditing)
            {
                Cancel_Click(null, null);
                return true;
            }
            return base.OnKeyDown(keyCode, e);
        }

        /// <summary>
        /// adapter被删除
        /// </summary>
        void adapter_OnDeleted(object sender, IContact e)
        {
            // Admin mode removes the admin at once through CGPHandle; member mode only queues the
            // item in the adapter's delete cache and shows the buttons to commit or cancel.
            if (isEditable && isAddGroupMaster)//管理员
            {
                CGPHandle.Instance().DeleteGroupMaster(this, headerTitle, adapter, e);
            }
            else if (isEditable)
            {
                adapter.AddDeleteItem2Cache(e);
                moreBtn.Visibility = Android.Views.ViewStates.Visible;
                cancleBtn.Visibility = Android.Views.ViewStates.Visible;
            }
        }

        /// <summary>
        /// Commits every cached member delete in one awaited call; the finally hides the progress
        /// dialog on success, on an empty cache and on failure alike.
        /// </summary>
        async void moreBtn_Click(object sender, EventArgs e)
        {
            MsgDialog lqMsgDialog = MsgDialog.Builder(this);
            try
            {
                lqMsgDialog.ShowProgress("处理中...");

                List<IContact> listContactCache = adapter.GetDeleteCacheList();
                // With an empty or null cache nothing is sent and no toast appears.
                if (listContactCache != null && listContactCache.Count > 0)
                {
                    await CGPHandle.Instance().DeleteGroupMemberList(this, headerTitle, adapter, listContactCache);

                    // Clicking cancel after a successful delete reuses Cancel_Click to leave edit
                    // mode and hide both buttons.
                    cancleBtn.PerformClick();
                    BasedComs.Droid.ToolTips.MsgToast.ShowToast(this, "删除成功", ToastLength.Short);
                }
            }
            catch (Exception ex)
            {
                // Any error, including one from the awaited delete, is shown as a toast instead of
                // escaping the async void handler.
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
            finally { lqMsgDialog.Hide(); }
        }

        /// <summary>
        /// 取消事件
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            // Outside edit mode the click does nothing, so the touch listener and Back key can
            // call it freely.
            if (adapter.IsEditing)
            {
                adapter.ActiveCancel();
                moreBtn.Visibility = Android.Views.ViewStates.Gone;
                cancleBtn.Visibility = Android.Views.ViewStates.Gone;
            }
        }

        void mGridView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // When editable, the last two cells are footer entries; with 6 people and Count 8,
                // position 7 goes to LastFooterClick, position 6 opens an add flow, and positions
                // 0 to 5 do nothing here.
                if (e.Position == adapter.Count - 1 && isEditable)//最后一个（添加人员）
                {
                    adapter.LastFooterClick();
                }
                else if (e.Position == adapter.Count - 2 && isEditable)//倒数第二个（添加群员）
                {
                    if (isAddGroupMaster)//添加管理员
                    {
                        // The picker's result comes back to OnActivityResult under request code
                        // 11009.
                        IntentUtil.RunSelectContactForResult(this, "添加管理员", 11009, ContactAdapterType.AddGroupMaster, CGPHandle.Instance().ContactGroup.CompanyID);
                        return;
                    }

                    List<long> listCompanyID = null;
                    ContactAdapterType ctTempLocal;
                    // A union company searches across the company ids from
                    // GetUnionSchoolCpyIDList; any other company searches only its own id, with a
                    // teacher-specific picker type for teachers in a CLASS group.
                    if (CGPHandle.Instance().Company.IsUnionCompany)//云校联系人列表
                    {
                        ctTempLocal = ContactAdapterType.UnionSchollAddPerson;
                        listCompanyID = CGPHandle.Instance().GetUnionSchoolCpyIDList();
                    }
                    else
                    {
                        if (CGPHandle.Instance().RoleTypeId == (short)CmpRoleType.Teacher && CGPHandle.Instance().ContactGroup.GroupType == ContactGroupType.CLASS)
                        {//班级添加老师
                            ctTempLocal = ContactAdapterType.CompanyAddTeacher;
                        }
                        else
                        {//'1', '员工'
                            ctTempLocal = ContactAdapterType.CompanyAddPerson;
                        }
                        listCompanyID = new List<long>();
                        listCompanyID.Add(CGPHandle.Instance().Company.CompanyID);
                    }

                    SELVADEX.BL.RoleType roleTypeTemp = PBBL.GetInstance().GetRoleTypeLocal(CGPHandle.Instance().Company.CompanyID, (long)CGPHandle.Instance().RoleTypeId);
                    // Button title: the local role-type name gives "添加" plus that name, a missing
                    // role type gives "添加人员", a student role in a CLASS group forces "添加学生", and
                    // "添加员工" is renamed to "添加人员".
                    string strBt = (roleTypeTemp == null) ? "添加人员" : "添加" + roleTypeTemp.RoleTypeName;
                    if (CGPHandle.Instance().ContactGroup.GroupType == ContactGroupType.CLASS && CGPHandle.Instance().RoleTypeId == (short)CmpRoleType.Student)
                    {//班级添加学生时特殊处理
                        strBt = "添加学生";
                    }

                    if ("添加员工".Equals(strBt)) { strBt = "添加人员"; }
                    // The intent below carries no extras; the company, group, role, title, picker
                    // type and company ids are put into the AddPersonEntity singleton just before
                    // the activity starts.
                    AddPersonEntity.GetInstance().InitData(CGPHandle.Instance().Company, CGPHandle.Instance().ContactGroup, CGPHandle.Instance().RoleTypeId, strBt, ctTempLocal, listCompanyID);
                    Intent intent = new Intent(this, typeof(ContactAddPersonActivity));
                    StartActivityForResult(intent, AddPersonRequest);
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            try
            {
                base.OnActivityResult(requestCode, resultCode, data);
                // A cancelled result is ignored for both request codes.
                if (resultCode != Result.Ok)
                {
                    return;
                }

                if (requestCode == AddPersonRequest)//添加人员成功
                {
                    InitGridViewData();
                    return;
                }

                if (requestCode == 11009)//添加群主返回
                {
                    // The admin picker result is acted on only when the screen is in admin mode.
                    if (!isAddGroupMaster)
                    {
                        return;
                    }

                    // TypeKey defaults to 1, and a missing or empty JSON payload ends handling
                    // with no change.
                    int typeTempLocal = data.GetIntExtra("TypeKey", 1);
                    string jsonData = data.GetStringExtra("JsonDataStrKey");
                    if (string.IsNullOrEmpty(jsonData))
                    {
                        return;
                    }

                    // Type 1 is parsed as a Contact and any other value as a ContactParent; each
                    // goes to the matching AddGroupMaster overload, which receives the header and
                    // adapter.
                    if (typeTempLocal == 1)//教职学普通联系人
                    {
                        Contact objContactTemp = JsonHelper.ParseFromJson<Contact>(jsonData);
                        CGPHandle.Instance().AddGroupMaster(this, headerTitle, adapter, objContactTemp);
                    }
                    else
                    {
                        ContactParent objContactParentTemp = JsonHelper.ParseFromJson<ContactParent>(jsonData);
                        CGPHandle.Instance().AddGroupMaster(this, headerTitle, adapter, objContactParentTemp);
                    }
                    return;
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }
       
        /// <summary>
	    /// 点出联系人管理界面的入口调用
	    /// </summary>
	    /// <param name="context">上下文</param>
	    /// <param name="company">企业</param>
	    /// <param name="contactGroup">联系人群</param>
	    /// <param name="title">标题</param>
        /// <param name="isEditalbe">可不可以编辑</param>
        /// <param name="CurRoleTypeId">当前操作的角色类型ID，如果是班级备课组则要设置</param>
        public static void RunCGPHandleActivity(Context context, Company company, ContactGroup contactGroup, string title, bool isEditalbe= true, bool isAddGroupMaster = true, short CurRoleTypeId = 0)
        {
            Intent intent = new Intent(context, typeof(CGPHandleActivity));
            intent.PutExtra("TitleKey", title);
            intent.PutExtra("BooleanKey", isEditalbe);
            intent.PutExtra("BooleanKey2", isAddGroupMaster);
            intent.PutExtra("RoleTypeIdKey", CurRoleTypeId);
            // The activity reads Company and ContactGroup from CGPHandle, not from the intent, so
            // the singleton is filled before StartActivity; OnDestroy clears it again.
            CGPHandle.Instance().InitData(company, contactGroup, CurRoleTypeId);
            context.StartActivity(intent);
            // The slide animation is applied only when the caller is an Activity, since other
            // contexts have no pending transition to override.
            if (context is Activity)
            {
                ((Activity)context).OverridePendingTransition(Resource.Animation.MoveIn, Resource.Animation.MoveOut);
            }
        }

        /// <summary>
        /// 侧边栏编辑网格view的事件处理类
        /// </summary>
        private class MyTouch : Java.Lang.Object, View.IOnTouchListener
        {
            private GridView gridview;
            private Button cancelBtn;
            public MyTouch(GridView gridview, Button cancelBtn)
            {
                this.gridview = gridview;
                this.cancelBtn = cancelBtn;
            }
            public bool OnTouch(View v, MotionEvent e)
            {
                if (e.Action == MotionEventActions.Up)
                {
                    // PointToPosition returns a negative invalid position when the finger lifts
                    // over no cell; only the finger-up event is checked.
                    int position = gridview.PointToPosition((int)e.GetX(), (int)e.GetY());
                    //如果点击空白处则点击 取消按钮
                    if (position < 0)
                    {
                        cancelBtn.PerformClick();
                    }
                }
                // The event is passed on to the grid's own handler so scrolling and item clicks
                // still work, and its result decides whether the touch is consumed.
                return gridview.OnTouchEvent(e);
            }
        }
    }

    /// <summary>
    /// An IContact and IContactSelection whose members all return fixed values: zero ids, empty
    /// strings, UnFriend status, not selected and selection type Null. Its only data are the IsAdd
    /// flag and two background resource ids set in the constructor.
    /// </summary>
    public class CGPBottomItem : IContact, IContactSelection
    {
        public bool IsAdd;
        public int BgResId1;
        public int BgResId2;
        public CGPBottomItem(bool isAdd, int bgResId1, int bgResId2)
        {
            this.IsAdd = isAdd;
            this.BgResId1 = bgResId1;
            this.BgResId2 = bgResId2;
        }

        #region IContact 成员

        public long GetCompanyID()
        {
            return 0L;
        }


        public long GetUserID()
        {
            return 0L;
        }


        public long GetRoleID()
        {
            return 0L;
        }


        public string GetPicUrl()
        {
            return "";
        }


        public string GetPyCode()
        {
            return "";
        }


        public string GetDefaultImageUrl()
        {
            return "";
        }


        public string GetTitle()
        {
            return "";
        }


        public string GetRemarkTitle()
        {
            return "";
        }


        public string GetRoleTitle()
        {
            return "";
        }


        public string GetPeopleCountDesc()
        {
            return "";
        }


        public string GetSmsCountDesc()
        {
            return "";
        }


        public ContactAppStatus GetAppStatus()
        {
            return ContactAppStatus.UnFriend;
        }


        public long GetID()
        {
            return 0L;
        }


        public string GetKey()
        {
            return "";
        }

        #endregion IContact 成员
        #region IContactSelection 成员

        public bool IsSelected()
        {
            return false;
        }

        public ContactSelectionType GetDataType()
        {
            return ContactSelectionType.Null;
        }

        #endregion
    }
}
