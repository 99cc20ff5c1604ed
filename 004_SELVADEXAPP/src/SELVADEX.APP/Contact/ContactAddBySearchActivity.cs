/*
 * Lets the user search existing people by keyword and add one of them to the group held in
 * AddPersonEntity. The activity reads the shared SearchAddEntity for titles and search filters,
 * sends the input text to RoleBL, and gives the returned UserRole to ContactAddBySearchAdapter.
 * When nothing is found, it offers to create a new person instead. Each row's holder uses the
 * shared group type, role type and group id to decide whether the person can be moved, joined or
 * added, or is already present. A click builds a GrpMember through CreateGrpMember and posts it.
 * AddPersonEntity.InitData must have run before this screen opens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Content.PM;

using JG.AppCore;
using SELVADEX.BL;
using BasedComs.Droid.ToolTips;


namespace SELVADEX.APP
{
    /// <summary>
    /// 搜索结果
    /// </summary>
    [Activity(Label = "ContactAddBySearchActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ContactAddBySearchActivity : AutoCloseReceiverActivity
    {
        EditText input;

        ContactAddBySearchAdapter adapter;

        ProgressBar loading;
        HomeButton homeBtn;
        Button addFBtn;
        Button searchBtn;

        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);

                SetContentView(Resource.Layout.ContactAddBySearchActivity);

                FindViews();
            }
            catch (Exception ex)
            {
                AppUtil.LoadError(this, ex, "加载出错");
            }
        }

        private void FindViews()
        {
            // 首页-标题栏
            homeBtn = FindViewById<HomeButton>(Resource.Id.home_btn);
            // Reads the shared SearchAddEntity. If AddPersonEntity is uninitialized or cleared,
            // this throws, and OnCreate's catch reports it as a load error.
            homeBtn.titleText.Text = AddPersonEntity.GetInstance().SearchAddEntity.AddTitle;

            TextView headerTitle = FindViewById<TextView>(Resource.Id.header_title);
            headerTitle.Text = "搜索";

            loading = FindViewById<ProgressBar>(Resource.Id.loading);

            input = FindViewById<EditText>(Resource.Id.input);
            input.Hint = string.Format("请输入{0}/姓名/手机号", "优信号");
            searchBtn = FindViewById<Button>(Resource.Id.search);
            // Search stays disabled until the trimmed input is non-empty; for example, input of
            // only spaces keeps it off.
            searchBtn.Enabled = false;
            input.TextChanged += delegate
            {
                searchBtn.Enabled = !string.IsNullOrEmpty(input.Text.Trim());
            };

            ListView mListView = FindViewById<ListView>(Resource.Id.mListView);
            AddFooterBtn(mListView);

            // The adapter starts with a null UserRole, which it replaces with an empty one, so the
            // list has no rows before the first search.
            adapter = new ContactAddBySearchAdapter(this, null);
            mListView.Adapter = adapter;
        }
        /// <summary>
        /// 添加尾部的按钮框
        /// </summary>
        /// <param name="lstView"></param>
        void AddFooterBtn(ListView lstView)
        {
            // The footer button shows the add title. Through OnView_Click it runs DialogOkBtnClick
            // to create a new person from whatever was typed.
            View viewFooter = LayoutInflater.Inflate(Resource.Layout.ApplyHeigerOrgFooter, null);
            addFBtn = viewFooter.FindViewById<Button>(Resource.Id.add_orgBtn);
            addFBtn.Text = AddPersonEntity.GetInstance().SearchAddEntity.AddTitle;
            lstView.AddFooterView(viewFooter);
        }

        #region [    点击响应    ]

        /// <summary>
        /// Exported so the layout's click attributes can call it by name. It routes the back,
        /// search and footer add buttons by view id, and errors become a toast.
        /// </summary>
        [Java.Interop.ExportAttribute()]
        public void OnView_Click(View v)
        {
            try
            {
                switch (v.Id)
                {
                    //   返回
                    case Resource.Id.home_btn:
                        this.Finish();
                        break;
                    //搜索
                    case Resource.Id.search:
                        SearchEvent();
                        break;

                    case Resource.Id.add_orgBtn:
                        DialogOkBtnClick();
                        break;
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        /// <summary>
        /// 对话框确定按钮点击事件
        /// </summary>
        void DialogOkBtnClick()
        {
            string inputValue = input.Text;//输入的值
            string mobileNo = "";
            string uccode = "";
            string errMsg = "";
            // Text that UserBL accepts as a mobile number is passed as mobileNo. Any other text,
            // including empty text, is passed as uccode. The one not used stays an empty string.
            if (UserBL.GetInstance().IsMobileNo(inputValue, out errMsg))
            {
                mobileNo = inputValue;
            }
            else
            {
                uccode = inputValue;
            }
            IntentUtil.RunContactAddNewPerson2Group(this, uccode, mobileNo);
        }

        #endregion

        #region [        搜索   ]

        /// <summary>
        /// 获取是搜索学校的内容
        /// </summary>
        async void SearchEvent()
        {
            MsgDialog dialog = MsgDialog.Builder(this);
            try
            {
                // Disabling the button and showing progress before the await keeps a second tap
                // from starting another search. The finally block restores both whatever the
                // outcome.
                searchBtn.Enabled = false;
                loading.Visibility = ViewStates.Visible;
                dialog.ShowProgress("正在搜索...");

                long CompanyId = AddPersonEntity.GetInstance().CompanyId;
                long GroupID = AddPersonEntity.GetInstance().GroupId;

                // The search is scoped by the shared company, group, group type and role type,
                // plus the raw input text without trimming.
                APITResult<UserRole> result = await RoleBL.GetInstance().GetUserOrRolesByKeyWordAsync(CompanyId, GroupID, AddPersonEntity.GetInstance().SearchAddEntity.GroupType, AddPersonEntity.GetInstance().SearchAddEntity.RoleTypeID, input.Text);
                // A non-zero Ret is turned into an exception, so the catch shows result.Msg as a
                // toast.
                if (result.Ret != 0)
                {
                    throw new OperationException(result.Msg);
                }
                else
                {
                    // Null data, null Roles and an empty list all count as no match. The list is
                    // emptied, and a dialog offers to add the person, calling DialogOkBtnClick on
                    // confirm.
                    if (result.Data == null || result.Data.Roles == null || result.Data.Roles.Count <= 0)
                    {
                        adapter.NoDataFind();
                        new MyAltertDialogBuilder(this).ShowNoCancel(string.Format("未搜索到{0},是否新增?", AddPersonEntity.GetInstance().SearchAddEntity.RoleTypeName), DialogOkBtnClick, true);
                    }
                    else
                    {
                        adapter.FindData(result.Data);
                    }
                }

            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
            finally
            {
                loading.Visibility = ViewStates.Gone;
                dialog.Hide();
                // Runs in finally so the button is re-enabled after failures too.
                searchBtn.Enabled = true;
            }
        }

        #endregion

    }

    /// <summary>
    /// Shows the Roles of one UserRole as list rows. All rows share that UserRole's User, so one
    /// mobile number, when present, is shown on every row.
    /// </summary>
    public class ContactAddBySearchAdapter : BaseAdapter
    {
        private UserRole userRole;
        private Context context;
        public ContactAddBySearchAdapter(Context context, UserRole userRole)
        {
            this.context = context;
            // A null argument becomes an empty UserRole, so Count and NoDataFind can read Roles
            // without a null check on userRole.
            this.userRole = userRole == null ? new UserRole() : userRole;
        }

        public void NoDataFind()
        {
            // Empties the current Roles list in place instead of replacing the UserRole object.
            userRole.Roles.Clear();
            NotifyDataSetChanged();
        }

        /// <summary>
        /// 查询的结果
        /// </summary>
        /// <param name="user"></param>
        public void FindData(UserRole user)
        {
            // Replaces the whole result, turning null into an empty UserRole, then redraws.
            userRole = user == null ? new UserRole() : user;
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Ignores position and returns the whole result.
        /// </summary>
        public UserRole GetUser(int position)
        {
            return userRole;
        }

        public override int Count
        {
            get { return userRole.Roles.Count; }
        }

        #region 未实现方法

        /// <summary>
        /// Rows are not exposed as Java objects. GetItemId simply echoes the position.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            return position;
        }
        #endregion

        /// <summary>
        /// Reuses convertView when one is given and takes its holder from Tag. A new view stores
        /// its holder in Tag so it can be reused later. SetValue then rebinds the holder to the
        /// role at this position.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            MyHolder holder = null;
            if (convertView == null)
            {
                holder = new MyHolder();
                convertView = LayoutInflater.From(context).Inflate(Resource.Layout.ContactGrpMemberActivity_ResultItem, null);
                holder.NameText = convertView.FindViewById<TextView>(Resource.Id.name);
                holder.CompanyNameText = convertView.FindViewById<TextView>(Resource.Id.companyName);
                holder.HandleText = convertView.FindViewById<TextView>(Resource.Id.handle);
                holder.HandleContainer = convertView.FindViewById<LinearLayout>(Resource.Id.handle_container);
                convertView.Tag = (Java.Lang.Object)holder;
            }
            else
            {
                holder = (MyHolder)convertView.Tag;
            }
            Role contact = userRole.Roles[position];
            holder.SetValue(contact, userRole.User == null ? "" : userRole.User.MobileNo);
            return convertView;
        }

        /// <summary>
        /// One holder per row view. It is also the click listener for the action text and remembers
        /// the Role most recently bound to it.
        /// </summary>
        private class MyHolder : Java.Lang.Object, View.IOnClickListener
        {
            public TextView NameText { get; set; }
            public TextView CompanyNameText { get; set; }
            public TextView HandleText { get; set; }
            public LinearLayout HandleContainer { get; set; }

            private Role _role;

            public void SetValue(Role userRole, string mobileNo)
            {
                this._role = userRole;
                NameText.Text = userRole.RoleName;
                // A non-empty mobile number replaces the company short name in the second line.
                CompanyNameText.Text = string.IsNullOrEmpty(mobileNo) ? userRole.CompanySName : mobileNo;

                //该机构类型是班级，添加的是学生
                if (AddPersonEntity.GetInstance().SearchAddEntity.GroupType == ContactGroupType.Class && AddPersonEntity.GetInstance().SearchAddEntity.RoleTypeID == (short)RoleTypeIds.Parent && AddPersonEntity.GetInstance().GroupId != userRole.GroupID)
                {
                    // The branches form an ordered chain, and the first match wins. The first
                    // three apply only to a class group adding the Parent role type: a role in
                    // another group gets a move action, group id 0 gets a join action, and one
                    // already in this group is shown as present. Outside that case, the same group
                    // id shows as present and anything else gets an add-to-group action.
                    HandleText.Text = "转到本班";
                    TextHandleable();
                }
                else if (AddPersonEntity.GetInstance().SearchAddEntity.GroupType == ContactGroupType.Class && AddPersonEntity.GetInstance().SearchAddEntity.RoleTypeID == (short)RoleTypeIds.Parent && 0 == userRole.GroupID)//联谊机构
                {
                    HandleText.Text = "加入本班";
                    TextHandleable();
                }
                else if (AddPersonEntity.GetInstance().SearchAddEntity.GroupType == ContactGroupType.Class && AddPersonEntity.GetInstance().SearchAddEntity.RoleTypeID == (short)RoleTypeIds.Parent && AddPersonEntity.GetInstance().GroupId == userRole.GroupID)
                {
                    HandleText.Text = "已在本班";
                    HandleText.SetTextColor(Android.Graphics.Color.LightGray);
                    HandleContainer.SetBackgroundColor(Android.Graphics.Color.Transparent);
                    // Removing the listener makes present rows inert. TextHandleable restores it
                    // when a reused view is rebound to a row that can be acted on.
                    HandleText.SetOnClickListener(null);
                }
                else if (AddPersonEntity.GetInstance().GroupId == userRole.GroupID)
                {
                    HandleText.Text = "已在本组";
                    HandleText.SetTextColor(Android.Graphics.Color.LightGray);
                    HandleContainer.SetBackgroundColor(Android.Graphics.Color.Transparent);
                    HandleText.SetOnClickListener(null);
                }
                else
                {
                    HandleText.Text = "添加至组";
                    TextHandleable();
                }
            }
            /// <summary>
            /// 文本框框可点击
            /// </summary>
            private void TextHandleable()
            {
                // Gives the action a green button look and makes this holder its click handler.
                HandleContainer.SetBackgroundResource(Resource.Drawable.svg_selector_btn_green2);
                HandleText.SetTextColor(Android.Graphics.Color.White);
                HandleText.SetOnClickListener(this);
            }

            public void OnClick(View v)
            {
                //班级的科目教师
                if (CGPHandle.Instance().ContactGroup.GroupType == ContactGroupType.Class && AddPersonEntity.GetInstance().SearchAddEntity.RoleTypeID == (short)RoleTypeIds.CourseTeacher)
                {
                    // Adding a course teacher to a class first asks for the subject. The entered
                    // text is stored in the bound Role's RelateTitle before AddPerson runs. The
                    // group type for this check comes from CGPHandle, not from the shared search
                    // entity.
                    InputDialogBuilder builder = new InputDialogBuilder(v.Context);
                    string dialogTitle = "添加" + AddPersonEntity.GetInstance().SearchAddEntity.RoleTypeName;
                    string hint = "请输入任教科目";
                    builder.Show(dialogTitle, hint, (string title) =>
                    {
                        _role.RelateTitle = title;
                        AddPerson(v);

                    }, "", false, true, null);
                }
                else
                {
                    AddPerson(v);
                }

            }
            private async void AddPerson(View v)
            {
                MsgDialog dialog = MsgDialog.Builder(v.Context);
                try
                {
                    string roleTypeName = AddPersonEntity.GetInstance().SearchAddEntity.RoleTypeName;
                    // When adding parents to a class, the progress text names students instead of
                    // the role name.
                    if (AddPersonEntity.GetInstance().SearchAddEntity.IsAddParent)
                    {
                        roleTypeName = "学生";
                    }
                    dialog.ShowProgress("正在添加" + roleTypeName + "...");

                    //创建群组成员
                    GrpMember grpMember = AddPersonEntity.GetInstance().CreateGrpMember();
                    // The member carries only this row's role. CreateGrpMember throws when the
                    // caller has no admin role, and the catch shows that message as a toast.
                    grpMember.ContactRoles.Add(_role);

                    //增加一个联系人
                    APITResult<List<Contact>> result = await ContactBL.GetInstance().AddGroupMemberAsync(grpMember);

                    // A non-zero Ret becomes an exception, so the catch shows its message and the
                    // row stays clickable.
                    if (result.Ret != 0)
                    {
                        throw new OperationException(result.Message);
                    }
                    else
                    {
                        MsgToast.ShowToast(v.Context, "添加成功!", ToastLength.Short);

                        //该机构类型是班级，添加的是学生
                        if (AddPersonEntity.GetInstance().SearchAddEntity.GroupType == ContactGroupType.Class && AddPersonEntity.GetInstance().SearchAddEntity.RoleTypeID == (short)RoleTypeIds.Parent)
                        {
                            // On success the row switches to the same inert present state that
                            // binding uses, so the same row cannot be added twice.
                            this.HandleText.Text = "已在本班";
                        }
                        else
                        {
                            this.HandleText.Text = "已在本组";
                        }

                        this.HandleText.SetTextColor(Android.Graphics.Color.LightGray);
                        HandleContainer.SetBackgroundColor(Android.Graphics.Color.Transparent);
                        HandleText.SetOnClickListener(null);
                    }

                }
                catch (Exception ex)
                {
                    MsgToast.Builder(v.Context).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
                }
                finally
                {
                    dialog.Hide();
                }
            }
        }
    }
}
