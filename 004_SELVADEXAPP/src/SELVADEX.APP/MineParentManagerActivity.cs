/*
 * Shows the family members linked to one role and lets the user manage them. The role arrives as
 * JSON in an intent extra. OnCreate first binds the views and then calls InitData. InitData parses
 * the role, decides whether to show the add-member footer, and loads the list, taking local data
 * first and going to the server only when there is none. HandleListItemClick builds a bottom menu
 * whose options depend on the role's master flag and the current user. HandleBottomPopClick
 * matches the chosen text and hands off to the set-master, change-relation or delete action. The
 * refresh button and OK results from child screens fetch fresh server data into the existing
 * adapter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using BasedComs.Droid.ToolTips;


using JG.AppCore;

using SELVADEX.BL;
using Android.Content.PM;

namespace SELVADEX.APP
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class MineParentManagerActivity : BaseProtectedActivity
    {
        HomeButton homeBtn;
        TextView titleText;
        ImageButton moreButton;

        ListView listView;
        ParentManagerListAdapter adapter;
        TextView emptyView;

        /// <summary>
        /// The layout must be set before FindViews, because every view is looked up by id in it. If
        /// FindViews throws, InitData never runs and only a toast is shown.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.activity_mine_parent_manager);

                FindViews();
                InitData();
            }
            catch (Exception ex)
            {

                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex));
            }

        }

        private void FindViews()
        {
            homeBtn = FindViewById<HomeButton>(Resource.Id.HomeButton);
            // Finish is overridden below, so closing from the home button also plays the slide-out
            // animation.
            homeBtn.Click += (sender, e) =>
                {
                    this.Finish();
                };
            titleText = FindViewById<TextView>(Resource.Id.TitleName);
            titleText.Text = "家属管理";

            // This menu button only re-fetches the member list from the server. See
            // moreButton_Click.
            moreButton = FindViewById<ImageButton>(Resource.Id.MenuButton);
            moreButton.Click += moreButton_Click;

            listView = FindViewById<ListView>(Resource.Id.listView);


        }

        private SELVADEX.BL.Role role;
        /// <summary>
        /// Both InitFooter and InitListView read role, so it must be parsed first. A missing extra
        /// or unparsable JSON throws, the catch shows a toast, and the list and footer are never
        /// set up.
        /// </summary>
        private void InitData()
        {
            try
            {
                string roleStr = this.Intent.GetStringExtra("StringExtraKey");
                if (string.IsNullOrEmpty(roleStr))
                    throw new OperationException("获取数据出现异常");
                role = JsonHelper.ParseFromJson<SELVADEX.BL.Role>(roleStr);
                if (role == null)
                    throw new OperationException("获取数据出现异常");



                InitFooter();

                InitListView();


            }
            catch (Exception ex)
            {

                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex));
            }
        }

        View footerView;
        /// <summary>
        /// The footer view is inflated and wired only once and then reused on later calls. Any
        /// exception from AddFooterView is swallowed, so a repeated call shows no error.
        /// </summary>
        private void AddFooterBtn()
        {
            if (footerView == null)
            {
                footerView = LayoutInflater.Inflate(Resource.Layout.footer_simple_btn, null);

                Button footerBtn = footerView.FindViewById<Button>(Resource.Id.FooterBtn);

                footerBtn.Text = "添加家属";
                footerBtn.Click += addFBtn_Click;
            }
            try
            {
                listView.AddFooterView(footerView);
            }
            catch (Exception)
            {

            }
        }


        /// <summary>
        /// Runs on load and again after the master role is handed over. Only a master role gets the
        /// add button. Otherwise the footer is removed, but only if it was ever created.
        /// </summary>
        private void InitFooter()
        {
            if (role.IsRoleMaster)
            {
                AddFooterBtn();
            }
            else if (footerView != null)
            {
                listView.RemoveFooterView(footerView);
            }
        }


        void addFBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The new screen's OK result comes back through OnActivityResult with
                // RequestAddParentCode, which triggers a server refresh.
                IntentUtil.RunToAddParentActivity(this, role, ActivityRequestCode.RequestAddParentCode);
            }
            catch (Exception ex)
            {

                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex));
            }
        }


        BottomDialogUtil bottomPopUtil;
        ConnerTextAdapter connerAdapter;
        /// <summary>
        /// Remembers the tapped row so HandleBottomPopClick can find the same member after the menu
        /// closes.
        /// </summary>
        int clickPosition;
        public void HandleListItemClick(int position)
        {
            try
            {
                clickPosition = position;
                SELVADEX.BL.ContactParent parent = adapter.GetContactParentByPosition(position);
                List<string> clickStrList = new List<string>(3);
                // For example, a master role tapping a non-master member gets all three options. A
                // non-master user tapping their own entry gets only the relation change. A
                // non-master tapping someone else gets nothing.
                if (role.IsRoleMaster || parent.UserID == JG.AppCore.AppData.Main.CurrUser.UserID)
                {
                    clickStrList.Add("更改家属关系");
                }
                if (role.IsRoleMaster && !parent.IsRoleMaster)
                {
                    clickStrList.Add("设为主监护人");
                    clickStrList.Add("删除家属");

                }


                // The dialog and its item handler are created once. The handler reads the
                // connerAdapter field at click time, so it always indexes the menu built by the
                // latest tap.
                if (bottomPopUtil == null)
                {
                    bottomPopUtil = new BottomDialogUtil(this);
                    bottomPopUtil.List.ItemClick += (sender1, e1) =>
                        {
                            bottomPopUtil.HideDialog();

                            HandleBottomPopClick(connerAdapter[e1.Position]);

                        };
                }



                // With no allowed options, no menu is shown, though clickPosition has already been
                // updated.
                if (clickStrList.Count <= 0)
                    return;

                connerAdapter = new ConnerTextAdapter(this, clickStrList);
                bottomPopUtil.List.Adapter = connerAdapter;
                bottomPopUtil.ShowDialog();
            }
            catch (Exception ex)
            {

                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex));
            }
        }

        private void HandleBottomPopClick(string clickStr)
        {
            SELVADEX.BL.ContactParent parent = adapter.GetContactParentByPosition(clickPosition);

            // Matching is by displayed text, so these strings must equal the ones added in
            // HandleListItemClick.
            switch (clickStr)
            {
                case "设为主监护人":
                    SetMainGuardian(parent);
                    break;
                case "更改家属关系":
                    ChangeFamilyRelation(parent);
                    break;
                case "删除家属":
                    DelFamily(parent);
                    break;
                default:
                    break;
            }
        }



        async void SetMainGuardian(SELVADEX.BL.ContactParent parent)
        {
            MsgDialog msgDialog = MsgDialog.Builder(this);
            msgDialog.ShowProgress("正在设置主监护人...");

            try
            {
                // On the server, this moves the master relation for this role to the chosen
                // member. A non-zero Ret is turned into an exception carrying the server message.
                APIResult ret = await SELVADEX.BL.RoleBL.GetInstance().ChangeMasterRelateParentAsync(role.CompanyID, role.RoleID, (short)UserType.SafeWardUser, parent.UserID);
                if (ret.Ret != 0)
                {
                    throw new OperationException(ret.Msg);
                }
                try
                {
                    await UserBL.GetInstance().RefreshDataAfterChangeMasterRelateUserAsync(role, parent.UserID);
                }
                catch (Exception)
                {
                    // If the local data refresh fails, the adapter is updated in place so the list
                    // still shows the new master.
                    this.adapter.ChangMainGuardian(parent);
                }
                finally
                {
                    // This block runs whether or not the local refresh succeeded. It marks the
                    // member as master and demotes this activity's role, because the current user
                    // has just handed the master role over.
                    parent.IsRoleMaster = true;
                    var roleList = RoleBL.GetInstance().GetRoleListLocal();
                    if (roleList != null && roleList.Any())
                    {
                        // The role is looked up by role, company and user id in the refreshed
                        // local list. If it is not found, the existing role object is kept and
                        // demoted instead.
                        int _index = roleList.FindIndex(n => n.RoleID == role.RoleID && n.CompanyID == role.CompanyID && n.UserID == role.UserID);
                        if (_index >= 0)
                        {
                            role = roleList[_index];
                        }

                    }
                    role.IsRoleMaster = false;

                    MsgToast.ShowToast(this, "设置成功");
                    // Rebuilding the footer removes the add button now that the role is not
                    // master. The list is then reloaded.
                    InitFooter();
                    InitListView();
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex));
            }
            finally
            {
                // The progress dialog is hidden on both success and failure.
                msgDialog.Hide();
            }
        }

        private void ChangeFamilyRelation(SELVADEX.BL.ContactParent parent)
        {
            try
            {
                // Request code 11107 is matched in OnActivityResult to refresh the list when the
                // relation screen returns OK.
                IntentUtil.RunToChangeFamilyRelationActivity(this, parent.ParentID, parent.CompanyID, (short)UserType.SafeWardUser, parent.RoleID
                    , parent.UserID, ChangeFamilyRelationActivity.ChangeRelationType.Main, 11107);

            }
            catch (Exception ex)
            {

                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex));
            }
        }


        async void DelFamily(SELVADEX.BL.ContactParent parent)
        {
            MsgDialog msgDialog = MsgDialog.Builder(this);
            msgDialog.ShowProgress("正在删除家属...");
            try
            {
                // The member is unlinked on the server first. A non-zero Ret stops here, and the
                // local data and list are left unchanged.
                APIResult ret = await SELVADEX.BL.RoleBL.GetInstance().UnRelateRolesAsync(parent.CompanyID, (short)UserType.SafeWardUser, parent.RoleID, parent.UserID);
                if (ret.Ret != 0)
                {
                    throw new OperationException(ret.Msg);
                }
                // If this local refresh throws, the item is not removed from the adapter and the
                // error is shown instead.
                await SELVADEX.BL.UserBL.GetInstance().RefreshDataAfterDelContactParentAsync(role);

                adapter.RemoveItem(parent);

                MsgToast.ShowToast(this, "删除成功");
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex));
            }
            finally
            {
                msgDialog.Hide();
            }
        }




        /// <summary>
        /// Each call creates a new adapter and replaces the old one, so adapter stays null until
        /// the first load finishes. Errors are caught here because an async void method has no
        /// caller to observe them.
        /// </summary>
        async void InitListView()
        {

            try
            {

                List<SELVADEX.BL.ContactParent> parentList = await GetParentList(role);
                this.adapter = new ParentManagerListAdapter(this, role, parentList);
                listView.Adapter = adapter;

            }
            catch (Exception ex)
            {

                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex));
            }
        }


        /// <summary>
        /// 获取监护人数据，先本地获取，若本地没有数据则先服务器获取数据并缓存
        /// </summary>
        /// <param name="role"></param>
        /// <param name="tryLocal"></param>
        /// <returns></returns>
        private async Task<List<SELVADEX.BL.ContactParent>> GetParentList(SELVADEX.BL.Role role, bool tryLocal = true)
        {
            List<SELVADEX.BL.ContactParent> list = null;

            // When tryLocal is false, the cache is skipped and the server is always queried.
            if (tryLocal)
            {
                list = SELVADEX.BL.ContactBL.GetInstance().GetContactParentListLocal(role.CompanyID, role.RoleID);
            }

            // An empty local list is treated like a missing one. For example, zero cached members
            // leads to a server fetch.
            if (list == null || !list.Any())
            {
                APITResult<List<SELVADEX.BL.ContactParent>> ret = await SELVADEX.BL.ContactBL.GetInstance().GetContactParentListAsync(role.CompanyID, role.RoleID);
                if (ret.Ret != 0)
                {
                    throw new OperationException(ret.Message);
                }
                // A null Data from a successful call becomes an empty list, so callers never
                // receive null.
                list = ret.Data ?? new List<SELVADEX.BL.ContactParent>();
            }

            return list;
        }

        async void moreButton_Click(object sender, EventArgs e)
        {
            // Unlike the initial load, this goes straight to the server and keeps the current
            // adapter.
            try
            {
                await UpdateParentData();
                MsgToast.ShowToast(this, "已刷新");
            }
            catch (Exception ex)
            {

                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex));
            }
        }

        /// <summary>
        /// 更新监护人数据
        /// </summary>
        /// <returns></returns>
        async Task UpdateParentData()
        {
            // Relies on adapter having been created by InitListView, because it only refreshes
            // data into the existing adapter.
            APITResult<List<SELVADEX.BL.ContactParent>> ret = await SELVADEX.BL.ContactBL.GetInstance().GetContactParentListAsync(role.CompanyID, role.RoleID);

            if (ret.Ret != 0)
            {
                throw new OperationException(ret.Message);
            }

            // The same null-to-empty rule as in GetParentList applies here.
            adapter.RefreshData(ret.Data ?? new List<SELVADEX.BL.ContactParent>());//去掉null可能
        }

        protected override async void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            try
            {
                base.OnActivityResult(requestCode, resultCode, data);

                // Cancelled or failed child screens leave the list as it is. Both handled request
                // codes trigger the same server refresh.
                if (resultCode == Result.Ok)
                {
                    switch (requestCode)
                    {
                        case 11107:

                            await UpdateParentData();
                            break;
                        case ActivityRequestCode.RequestAddParentCode:
                            await UpdateParentData();
                            break;
                        default:
                            break;


                    }
                }
            }
            catch (Exception ex)
            {

                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex));
            }
        }


        public override void Finish()
        {
            base.Finish();
            // The transition override follows base.Finish, so every close, from any path, slides
            // out to the right.
            this.OverridePendingTransition(Resource.Animation.push_right_in, Resource.Animation.push_right_out);
        }
    }
}
