/*
 * Shows the contacts of one contact group in an expandable list with a side index bar, and reacts
 * to taps according to the entry type given at construction. InitDatas must be called after the
 * view is created, because it uses controls found in FindViews. It stores the company, group and
 * role type so that Update and OnActivityResult can rebuild the list later. Each rebuild creates a
 * new ContactOrGroupSelectAdapter over contact data, expands all groups and refreshes the index
 * bar; the index callbacks then scroll the list through GetIndexByFilter. A child tap can toggle
 * selection, open private messages, return a result to the host activity, ask for a teaching
 * subject, show related parents, or open contact details.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Util;
using SELVADEX.BL;
using Android.Widget;
using Android.Runtime;
using Android.Content;
using Android.OS;
using JG.AppCore;

using V4App = Android.Support.V4.App;
using Android.Support.V4.App;
using BasedComs.Droid.ToolTips;
using Android.Support.V4.View;
using Android.Views.Animations;

namespace SELVADEX.APP
{
    public delegate void ContactSubLevelSelectEvent(Contact contact);

    /// <summary>
    /// 联系人界面
    /// </summary>
    public class ContactPersonFragment : V4App.Fragment, ExpandableListView.IOnGroupClickListener, IIndexSelectListener, IContactFragment
    {
        /// <summary>
        /// Request codes: 401 and 400 reload the list on success, and 402 closes the host activity
        /// with Ok.
        /// </summary>
        const int AlterPersonRequestCode = 401;
        const int AddPersonSubject = 402;
        const int AddPerson = 400;

        /// <summary>
        /// Tag used for the lifecycle debug logs.
        /// </summary>
        public  const string TagTip = "ContactGroupFragment";


        private ExpandableListView eListView;

        private ContactOrGroupSelectAdapter adapter;

        private LinearLayout indexLayout;

        private TextView tip;

        private ContactAdapterType entryType;

        private DynamicIndextHelper indexHelper;

        private View fragmentView;

        private HomeButton homeBtn;

        private RelativeLayout header;

        private FrameLayout contentLayout;

        private ImageButton moreBtn;

        private RelatedParentHandler relateHanlder;

        /// <summary>
        /// Id of the group being shown. It is set from InitDatas, reused by Update and compared in
        /// IsCurrentPager.
        /// </summary>
        public long _groupId;

        /// <summary>
        /// Role type kept so that later reloads query the same role.
        /// </summary>
        private short currentRoleTypeId;

        private ContactGroupType groupType;

        private Company cpy;

        private ContactGroup group;

        /// <summary>
        /// The entry type is fixed for the fragment's life and drives the menu, row selection mode
        /// and tap handling.
        /// </summary>
        public ContactPersonFragment(ContactAdapterType entryType)
        {
            this.entryType = entryType;
        }




        public override void OnStart()
        {
            base.OnStart();
            Log.Debug(ContactPersonFragment.TagTip, "OnStart");
        }

        public override void OnResume()
        {
            base.OnResume();
            Log.Debug(ContactPersonFragment.TagTip, "OnResume");
        }

        public override void OnPause()
        {
            base.OnPause();
            Log.Debug(ContactPersonFragment.TagTip, "OnPause");
        }

        public override void OnStop()
        {
            base.OnStop();
            Log.Debug(ContactPersonFragment.TagTip, "OnStop");
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            Log.Debug(ContactPersonFragment.TagTip, "OnDestroy");
        }

        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);
            Log.Debug(ContactPersonFragment.TagTip, "OnAttach");
        }

        public override void OnDetach()
        {
            base.OnDetach();
            Log.Debug(ContactPersonFragment.TagTip, "OnDetach");
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Log.Debug(ContactPersonFragment.TagTip, "OnCreate");
        }


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The view is inflated only once; later calls return the same tree, so the controls
            // found in FindViews stay valid.
            if (this.fragmentView == null)
            {
                indexHelper = new DynamicIndextHelper(base.Activity);

                this.fragmentView = inflater.Inflate(Resource.Layout.city_contact_or_child_tab_frament, null);
                this.FindViews(this.fragmentView);
            }
            Log.Debug(ContactPersonFragment.TagTip, "OnCreateView");

            return this.fragmentView;
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            // Detaches the cached view from its old container so the next OnCreateView can return
            // it; Android throws when adding a view that already has a parent.
            if (this.fragmentView != null && this.fragmentView.Parent != null)
            {
                ((ViewGroup)this.fragmentView.Parent).RemoveView(this.fragmentView);
            }
            Log.Debug(ContactPersonFragment.TagTip, "OnDestroyView");
        }

        private void FindViews(View view)
        {
            this.homeBtn = view.FindViewById<HomeButton>(Resource.Id.homeBtn);
            this.homeBtn.Click += new EventHandler((sender, e) =>
            {
                // The home button acts like pressing Back on the host activity.
                this.Activity.OnKeyDown(Keycode.Back, new KeyEvent(KeyEventActions.Down, Keycode.Back));
            });
            this.header = view.FindViewById<RelativeLayout>(Resource.Id.header);
            this.contentLayout = view.FindViewById<FrameLayout>(Resource.Id.contentLayout);
            this.moreBtn = view.FindViewById<ImageButton>(Resource.Id.moreBtn);
            this.moreBtn.Click += new EventHandler(moreBtn_Click);

            eListView = view.FindViewById<ExpandableListView>(Resource.Id.eListView);

            eListView.ChildClick += new EventHandler<ExpandableListView.ChildClickEventArgs>(eListView_ChildClick);

            // The fragment handles group clicks itself, and OnGroupClick consumes them.
            eListView.SetOnGroupClickListener(this);
            this.indexLayout = view.FindViewById<LinearLayout>(Resource.Id.city_list_index);
            this.tip = view.FindViewById<TextView>(Resource.Id.txt_list_index);
        }

        private void moreBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // 分组管理; an admin of the group may also create a group of the company
                var choices = new List<string>() { GetString(Resource.String.groupManager) };
                // Needs cpy and group from InitDatas. The create option is added only when the
                // user holds admin roles for this company and group; any failure is shown as a
                // toast.
                if (ContactBL.GetInstance().GetGroupAdminRoleIDs(this.cpy.CompanyID, this.group.GroupID).Count > 0)
                {
                    choices.Add(GetString(Resource.String.create_group_menustr));
                }
                var popUtil = new BottomDialogUtil(this.Activity);
                popUtil.List.Adapter = new ConnerTextAdapter(this.Activity, choices);
                popUtil.List.ItemClick += (s, ev) =>
                {
                    popUtil.HideDialog();
                    // Position 0 opens group management, and the only other item opens group
                    // creation.
                    if (ev.Position == 0)
                        ContactGroupManagerActivity.RunGroupManagerActivity(this.Activity, this.cpy, this.group);
                    else
                        IntentUtil.RunGroupCreateActivity(this.Activity, this.cpy);
                };
                popUtil.ShowDialog();
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this.Activity).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        private bool IsShowMoreBtn()
        {
            // The more button appears only in the address list.
            return this.entryType == ContactAdapterType.AddressList;
        }

        public override void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            try
            {
                base.OnActivityResult(requestCode, resultCode, data);

                // Cancelled or failed results are ignored.
                if (resultCode != (int)Result.Ok)
                {
                    return;
                }
                if (requestCode == AlterPersonRequestCode || requestCode == AddPerson)
                {
                    // After editing or adding a person, the list is reloaded with the saved
                    // company, group and role type.
                    this.InitDatas(this.cpy, this.group, this.currentRoleTypeId);
                }
                if (requestCode == AddPersonSubject)
                {
                    // Once the subject for an added teacher is entered, the host activity returns
                    // Ok and closes.
                    this.Activity.SetResult(Result.Ok);
                    this.Activity.Finish();
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this.Activity).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        /// <summary>
        /// 选择联系人事件
        /// </summary>
        /// <param name="sender">事件发起者</param>
        /// <param name="e">选择的对象</param>
        void eListView_ChildClick(object sender, ExpandableListView.ChildClickEventArgs e)
        {

            try
            {
                // The adapter is always built over contact data here, so items can be cast to
                // Contact.
                Contact contact = (Contact)this.adapter.GetItem(e.GroupPosition, e.ChildPosition);
                // These are exactly the entry types for which the adapter makes multi-select rows,
                // so the clicked view's Tag is a ContactSelectChildHolder.
                if (this.entryType == ContactAdapterType.SendInfo || this.entryType == ContactAdapterType.SendInfoByCompany ||
                    this.entryType == ContactAdapterType.ForwordToInfo || this.entryType == ContactAdapterType.SmsInvite ||
                    this.entryType == ContactAdapterType.CompanyAddPerson || this.entryType == ContactAdapterType.UnionSchollAddPerson)
                {
                    //选择发送信息联系人
                    ContactSelectChildHolder holder = (ContactSelectChildHolder)e.ClickedView.Tag;
                    // A row tap bypasses the checkbox's own listener, so the box is flipped by
                    // hand and the selection is switched the same way that listener does it.
                    holder.SelectedCheck.Checked = !holder.SelectedCheck.Checked;
                    ContactBL.SwitchContactSelection(this.adapter, this.adapter.GetItem(e.GroupPosition, e.ChildPosition), this.adapter.GetItem(e.GroupPosition, e.ChildPosition));
                }
                else if (this.entryType == ContactAdapterType.SendPM)
                {
                    IntentUtil.RunPMActivity(this.Activity, contact.UserID, PMEntryType.EntryByContactDetail);
                }
                else if (this.entryType == ContactAdapterType.ForwordToPm)
                {
                    MyAltertDialogBuilder builder = new MyAltertDialogBuilder(this.Activity);
                    string content = string.Format("确定转发给：{0}？", contact.GetTitle());
                    builder.ShowNoCancel(content, () =>
                    {
                        Intent intent = new Intent();
                        // The chosen user id is returned to the caller under "UserIdKey" after the
                        // user confirms.
                        intent.PutExtra("UserIdKey", contact.GetUserID());
                        this.Activity.SetResult(Result.Ok, intent);
                        this.Activity.Finish();
                    },true);
                }
                else if (this.entryType == ContactAdapterType.CompanyAddTeacher)
                {
                    // The contact is passed as JSON to the subject entry screen; its result comes
                    // back under code 402.
                    string jsonTeacher = JsonHelper.GetJson<Contact>(contact);
                    Intent i = ContactPersonHandleActivity.RunToAlterPersonMobileNo(this.Activity,
                        ContactPersonHandleActivity.ContactPersonHandleType.AddSubject, "填写任教科目",
                        "任教科目", false, "", "请填写任教科目", "确定",
                        jsonTeacher, this.groupType, "", true, "", "");
                    this.StartActivityForResult(i, AddPersonSubject);
                }
                else if (contact.RelateUserCnt > 1)
                {
                    //1.弹出框显示关联信息列表
                    if (this.relateHanlder == null)
                    {
                        // The related-parents handler is created on first use and then reused.
                        this.relateHanlder = new RelatedParentHandler(this.Activity, this.RelatedParentClickHanlder);
                    }

                    // Shows the related users over the header at four fifths of the content width.
                    // This check comes before AddGroupMaster, so in that mode a contact with
                    // several related users is picked through RelatedParentClickHanlder.
                    this.relateHanlder.contactFrag_OnContactSelect(contact, this.header, (this.contentLayout.Width / 5) * 4, this.contentLayout.Width, this.contentLayout.Height,-2, LayoutRules.CenterInParent);

                }
                else if (this.entryType == ContactAdapterType.AddGroupMaster)
                {
                    Intent i = new Intent();
                    // The result is marked as a person; RelatedParentClickHanlder marks it as
                    // ContactParent instead, so the caller can tell the JSON types apart.
                    i.PutExtra("TypeKey", (int)AddPersonType.Person);
                    i.PutExtra("JsonDataStrKey", JsonHelper.GetJson<Contact>(contact));
                    this.Activity.SetResult(Result.Ok, i);
                    this.Activity.Finish();
                }
                else
                {

                    // ContactInfoView is seeded with this group's context only when the contact
                    // can be modified. The detail page opens either way.
                    bool b = ContactInfoView.CanModifyContact(ContactInfoViewType.Contact , this.group, contact);
                    if (b)
                    {
                        ContactInfoView.InitValue(ContactInfoViewType.Contact , this.cpy.CompanyID,
                            this.group.GroupID, this.groupType,
                            contact.UserID, contact.RoleID, this.currentRoleTypeId, contact.RoleTypeID,
                            contact.RoleTypeID, this.cpy.CompanyName, this.group.GroupName, contact);
                    }

                    //跳转到联系人详情
                    IntentUtil.RunToContactDetail(this.Activity, contact.UserID, contact.RoleID, contact.RoleTitle);
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this.Activity).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        /// <summary>
        /// 关联信息滑动选中响应方法
        /// </summary>
        /// <param name="parent">选中对象</param>
        private void RelatedParentClickHanlder(ContactParent parent)
        {
            try
            {
                // In group-master mode the picked parent is returned as JSON instead of opening
                // details.
                if (this.entryType == ContactAdapterType.AddGroupMaster)
                {
                    Intent i = new Intent();
                    i.PutExtra("TypeKey", (int)AddPersonType.ContactParent);
                    i.PutExtra("JsonDataStrKey", JsonHelper.GetJson<ContactParent>(parent));
                    this.Activity.SetResult(Result.Ok, i);
                    this.Activity.Finish();
                }
                else
                {
                    //跳转到联系人详情
                    IntentUtil.RunToContactDetail(this.Activity, parent.UserID, parent.RoleID, parent.RelateTitle);
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this.Activity).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        /// <summary>
        /// 传入父级对象OBJ，加载子集的值和状态
        /// </summary>
        /// <param name="company">父级企业</param>
        /// <param name="element">父级对象</param>
        public void InitDatas(Company company, IContact element, short roleTypeId)
        {
            this.cpy = company;
            // The element's id becomes both the adapter's data id and _groupId for later reloads.
            long code = element.GetID();
            // homeBtn and eListView come from FindViews, so this needs OnCreateView to have run.
            this.homeBtn.TitleString = element.GetTitle();
            this.adapter = new ContactOrGroupSelectAdapter(this.Activity, code, this.entryType, ContactSourceTypeDroid.Contact, roleTypeId);
            this.eListView.SetAdapter(adapter);
            ContactUtil.ExpandAllGroup(this.eListView, this.adapter);
            // Runs after the adapter is set, because the index strings are read from the adapter's
            // data.
            this.InitIndexView();

            // The element must be a ContactGroup, because the next line reads its GroupType.
            this.group = element as ContactGroup;
            this.groupType = group.GroupType;
            this._groupId = code;
            this.currentRoleTypeId = roleTypeId;


            bool bShowMoreBtn = IsShowMoreBtn();
            if(bShowMoreBtn)
            {
                this.moreBtn.Visibility = ViewStates.Visible;
            }
            else
            {
                this.moreBtn.Visibility = ViewStates.Gone;
            }

        }

        public bool IsCurrentPager(long companyId, long groupId)
        {
            // True only when both the company id and the shown group id match the arguments.
            return (this.cpy.CompanyID == companyId && this._groupId == groupId);
        }

        public bool OnGroupClick(ExpandableListView parent, View clickedView, int groupPosition, long id)
        {
            // Returning true consumes group clicks, so groups stay expanded.
            return true;
        }

        public void Update()
        {
            try
            {
                //更新本地组织结构层级数据
                if (this.cpy == null)
                {
                    return;
                }
                // The company is reloaded from local data and the list rebuilt for the same group
                // and role type.
                this.cpy = PBBL.GetInstance().GetCompanyLocal(this.cpy.CompanyID);
                this.adapter = new ContactOrGroupSelectAdapter(this.Activity, this._groupId, this.entryType, ContactSourceTypeDroid.Contact, this.currentRoleTypeId);
                this.eListView.SetAdapter(this.adapter);
                ContactUtil.ExpandAllGroup(this.eListView, this.adapter);
                this.InitIndexView();

                bool bShowMoreBtn = IsShowMoreBtn();
                if(bShowMoreBtn)
                {
                    this.moreBtn.Visibility = ViewStates.Visible;
                }
                else
                {
                    this.moreBtn.Visibility = ViewStates.Gone;
                }

                var ret = ContactBL.GetInstance().GetContactGroupLocal(this.group.GroupID);
                // The title and cached group are replaced only when the group still exists locally
                // under the same company.
                if (ret != null && ret.CompanyID == this.group.CompanyID)
                {
                    this.homeBtn.TitleString = ret.GetTitle();
                    this.group = ret;
                }

            }
            catch (Exception ex)
            {
                // Errors here are only logged; the user sees nothing.
                Log.Debug("error", ExceptionUtil.GetExceptionMsg(ex));
            }
        }
        //初始化右侧检索列表
        public void InitIndexView()
        {
            List<string> indexs = ContactUtil.GetIndexStrArray(this.adapter.GetDataSource());
            // With no index keys the bar is hidden and no listener is set.
            if (indexs == null || indexs.Count <= 0)
            {
                this.indexLayout.Visibility = ViewStates.Gone;
                return;
            }
            if (this.indexLayout.Visibility != ViewStates.Visible)
            {
                this.indexLayout.Visibility = ViewStates.Visible;
            }
            // An existing bar is updated in place; the first time, its entries are built.
            if (this.indexLayout.ChildCount > 0)
            {
                indexHelper.UpdateByNeeded(indexs);
                
            }
            else
            {
                indexHelper.InitIndexLayout(this.indexLayout, indexs);
                
            }
            // The listener is set again after every build or update.
            indexHelper.SetSelectListener(this);
            
        }

        //索引列表事件
        public void OnIndexDown()
        {
        }

        public void OnIndexUp()
        {
            // Hides the letter tip when the finger lifts.
            this.tip.Visibility = ViewStates.Gone;
        }

        public void OnSelecting(string selectStr)
        {
            this.tip.Visibility = ViewStates.Visible;
            this.tip.Text = selectStr;
            // A result of -1 means no group matches, so the list is left where it is.
            int index = this.adapter.GetIndexByFilter(selectStr);
            if (index < 0)
            {
                return;
            }
            this.eListView.SetSelectedGroup(index);

        }




       


        public event ContactSubLevelSelectEvent OnContactSelect;
    }
}
