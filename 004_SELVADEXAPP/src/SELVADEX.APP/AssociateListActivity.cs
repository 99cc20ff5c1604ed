/*
 * Loads a list of roles for the user to confirm or reject, then submits the choices through
 * RoleBL. The query is picked by an AssociateType read from the intent, and the rows are shown
 * through AssociateListAdapter. Tapping a row opens a bottom dialog, and the dialog choice sets
 * that role's SelectState to 1 (mine) or -1 (not mine). The list tap and the dialog handlers are
 * linked through two pieces of shared state: selectIndex, and the role's IsSelect flag, which
 * marks the role the dialog is acting on. The OK button sends the -1 roles first, then the 1
 * roles.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using BasedComs.Droid.ToolTips;
using SELVADEX.BL;
using JG.AppCore;
using System.Threading.Tasks;

namespace SELVADEX.APP
{
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class AssociateListActivity : BaseActivity
    {
        #region 实例变量

        HomeButton homeBtn;
        ProgressBar loadingFlag;
        TextView TV_IsMyRole;
        Button okBtn;
        ListView listView;
        TextView emptyView;

        AssociateType assType;
        List<SELVADEX.BL.Role> unRelateRoles;
        List<SELVADEX.BL.Role> RelateRoles;
        BottomDialogUtil popUtil;
        AssociateListAdapter adapter;

        /// <summary>
        /// Adapter position of the last tapped row, or -1 before any tap. It is offset by
        /// FirstVisiblePosition to find the on-screen child view.
        /// </summary>
        int selectIndex = -1;

        #endregion

        #region 初始化

        /// <summary>
        /// Any exception during setup is shown as a toast, so the activity stays open.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);

                this.SetContentView(Resource.Layout.AssociateListLay);

                // InitViews must run first, because InitData uses loadingFlag and listView, which
                // only InitViews assigns.
                InitViews();

                InitData();
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        private void InitViews()
        {
            homeBtn = FindViewById<HomeButton>(Resource.Id.HomeBtn);
            homeBtn.Click += (param0, param1) =>
                {
                    this.Finish();
                };

            loadingFlag = FindViewById<ProgressBar>(Resource.Id.loadingFlag);
            okBtn = FindViewById<Button>(Resource.Id.OkBtn);
            okBtn.Click += okBtn_Click;
            listView = FindViewById<ListView>(Resource.Id.listView);
            listView.ItemClick += listView_ItemClick;
        }

        /// <summary>
        /// This is an async void method, so its exceptions are caught here. The loading indicator
        /// is shown before the awaited query and hidden in finally, whether the query succeeds or
        /// throws.
        /// </summary>
        private async void InitData()
        {
            try
            {
                unRelateRoles = new List<SELVADEX.BL.Role>();
                RelateRoles = new List<SELVADEX.BL.Role>();
                // The dialog is built only once, so ItemClick is never subscribed twice to
                // Pop_ItemClick.
                if (popUtil == null)
                {
                    popUtil = new BottomDialogUtil(this);
                    // Pop_ItemClick depends on this order: row 0 means "this is my identity" and
                    // row 1 means "this is not my identity".
                    ConnerTextAdapter popAdapter = new ConnerTextAdapter(this, new string[] { "这是我的身份", "这不是我的身份" });
                    popUtil.List.Adapter = popAdapter;
                    popUtil.List.ItemClick += Pop_ItemClick;
                    popUtil.SetCancelAction(setCancel);
                }
                this.loadingFlag.Visibility = ViewStates.Visible;
                // When the extra is missing, the default 0 is cast to AssociateType.
                assType = (AssociateType)this.Intent.GetIntExtra("AssociateTypeKey", 0);
                //根据类型进行数据查询
                List<SELVADEX.BL.Role> roleList = await InitByType();

                //数据适配
                adapter = new AssociateListAdapter(this, roleList);
                listView.Adapter = adapter;
                // When the adapter has no rows, the list shows this text view instead, which says
                // that no associable information was found.
                emptyView = this.FindViewById<TextView>(Resource.Id.empty_item);
                emptyView.Text = "未找到可以关联的信息";
                listView.EmptyView = emptyView;
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
            finally
            {
                this.loadingFlag.Visibility = ViewStates.Gone;
            }
        }
        /// <summary>
        /// Runs when the bottom dialog is cancelled. It finds the first role with IsSelect set,
        /// clears its on-screen mark, resets SelectState to 0 and clears IsSelect. If no role is
        /// flagged, it does nothing.
        /// </summary>
        public void setCancel()
        {
            var wa = adapter.RoleList.Find(n => n.IsSelect);
            if (wa == null)
            {
                return;
            }
            // Child views are counted from the first visible row. For example, with selectIndex 12
            // and FirstVisiblePosition 10, child 2 is read.
            View view = (View)this.listView.GetChildAt(this.selectIndex - this.listView.FirstVisiblePosition);
            if (view is RelativeLayout)
            {
                this.TV_IsMyRole = view.FindViewById<TextView>(Resource.Id.TV_IsMyRole);
            }
            this.TV_IsMyRole.Text = "";
            wa.SelectState = 0;
            this.popUtil.HideDialog();//隐藏弹出窗体
            wa.IsSelect = false;

        }
        /// <summary>
        /// Each case reads its own intent extras and calls one RoleBL query. A nonzero Ret becomes
        /// an OperationException carrying the server message, and null Data becomes an empty list.
        /// For any AssociateType outside these three cases, the method returns null.
        /// </summary>
        async Task<List<SELVADEX.BL.Role>> InitByType()
        {
            List<SELVADEX.BL.Role> roleList = null;
            switch (assType)
            {
                case AssociateType.ByCode: //按验证码
                    long companyID = this.Intent.GetLongExtra("CompanyIDKey", 0);
                    long schoolClassID = this.Intent.GetLongExtra("SchoolClassIDKey", 0);
                    string randomStr = this.Intent.GetStringExtra("StringExtraKey");
                    string roleName = this.Intent.GetStringExtra("RoleNameKey");
                    APITResult<List<Role>> roleMO = await RoleBL.GetInstance().GetStudentListByRandomAsync(companyID, randomStr, roleName);
                    if (roleMO.Ret != 0)
                    {
                        throw new OperationException(roleMO.Message);
                    }
                    // Substituting an empty list lets the adapter's Count and the empty view work
                    // with no rows.
                    roleList = roleMO.Data ?? new List<Role>();
                    break;
                case AssociateType.ByMobile:
                    long userID = this.Intent.GetLongExtra("UserIdKey", 0);

                    APITResult<List<Role>> unRoleMO = await RoleBL.GetInstance().GetUnRelateRolesAsync(userID, false);

                    if (unRoleMO.Ret != 0)
                    {
                        throw new OperationException(unRoleMO.Message);
                    }
                    roleList = unRoleMO.Data ?? new List<Role>();
                    break;
                case AssociateType.ByIdentity: //按身份证
                    companyID = Intent.GetLongExtra("CompanyIDKey", 0);
                    roleName = Intent.GetStringExtra("RoleNameKey");
                    string idCard = Intent.GetStringExtra("IDCardKey");
                    APITResult<List<Role>> idCardMO = await RoleBL.GetInstance().GetRoleListByIDCardAsync(companyID, roleName, idCard);
                    if (idCardMO.Ret != 0)
                    {
                        throw new OperationException(idCardMO.Message);
                    }
                    roleList = idCardMO.Data ?? new List<Role>();
                    break;
            }

            return roleList;
        }

        /// <summary>
        /// Opens the choice dialog, records the tapped position and toggles that role's IsSelect.
        /// The checkbox is updated directly through the holder that GetView stored in the row's
        /// Tag.
        /// </summary>
        private void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                this.popUtil.ShowDialog();//弹出窗口
                this.selectIndex = e.Position;//当前item位置
                AssociateListAdapter.AssociateHolder holder = (AssociateListAdapter.AssociateHolder)e.View.Tag;
                this.adapter.RoleList[e.Position].IsSelect = !this.adapter.RoleList[e.Position].IsSelect;
                holder.identityCheck.Checked = this.adapter.RoleList[e.Position].IsSelect;
                
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
           
        }

        /// <summary>
        /// Turns the dialog choice into the tapped role's SelectState and updates that row's mark
        /// and color to match. The finally block hides the dialog and clears IsSelect in every path
        /// after the role is found.
        /// </summary>
        private void Pop_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var wa = adapter.RoleList.Find(n => n.IsSelect);
            if (wa == null)
            {
                return;
            }
            // Finds the row's current view with the same offset arithmetic as setCancel. A null
            // result skips the lookup.
            RelativeLayout lay = (RelativeLayout)this.listView.GetChildAt(this.selectIndex - this.listView.FirstVisiblePosition);
            if (lay != null)
            {
                this.TV_IsMyRole = lay.FindViewById<TextView>(Resource.Id.TV_IsMyRole);
                TextView Tv_UaName = lay.FindViewById<TextView>(Resource.Id.identityName);
            }

            try
            {

                if (e.Position == 0)
                {
                    this.TV_IsMyRole.Text = "√";
                    this.TV_IsMyRole.SetTextColor(this.Resources.GetColor(Resource.Color.good_wifi));
                    
                    // okBtn_Click reads only SelectState. The text mark is display only, and
                    // GetView redraws it from SelectState when the row is recycled.
                    wa.SelectState = 1;
                }
                else if (e.Position == 1)
                {
                    wa.SelectState = -1;
                    this.TV_IsMyRole.SetTextColor(this.Resources.GetColor(Resource.Color.poor_wifi));
                    this.TV_IsMyRole.Text = "x";
                   
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
            finally
            {
                this.popUtil.HideDialog();//隐藏弹出窗体
                wa.IsSelect = false;
            }
        }
        /// <summary>
        /// Submits rejected roles (-1) first, then accepted roles (1), showing one progress dialog
        /// for both steps. A nonzero Ret in either call throws, which skips the later steps and the
        /// finish. A rejection call that has already succeeded is not rolled back.
        /// </summary>
        private async void okBtn_Click(object sender, EventArgs e)
        {
            MsgDialog waitDialog = null;
            try
            {
                bool hasSelect = false;
                #region 处理错误身份
                // FindAll returns an empty list when nothing matches, so the Count check decides
                // whether this step runs.
                List<SELVADEX.BL.Role> wrongRoleMOs = adapter.RoleList.FindAll(n => n.SelectState == -1);
                if(wrongRoleMOs!=null && wrongRoleMOs.Count>0)
                {
                    waitDialog = MsgDialog.Builder(this);
                    waitDialog.ShowProgress("正在关联身份...");
                    //提交服务
                    APIResult retMO = await RoleBL.GetInstance().SetWrongRolesAsync(wrongRoleMOs);
                    if (retMO.Ret != 0)
                    {
                        throw new OperationException(retMO.Msg);
                    }
                    hasSelect = true;
                }
                
                #endregion

                #region 进行关联
                List<SELVADEX.BL.Role> selectRoleMOs = adapter.RoleList.FindAll(n => n.SelectState == 1);
                if(selectRoleMOs!=null && selectRoleMOs.Count>0)
                {
                    // Reuses the progress dialog if the rejection step already opened it.
                    if (waitDialog == null)
                    {
                        waitDialog = MsgDialog.Builder(this);
                        waitDialog.ShowProgress("正在关联身份...");
                    }
                    //提交服务
                    APIResult retMO = await RoleBL.GetInstance().RelateCurRolesAsync(selectRoleMOs);
                    if (retMO.Ret != 0)
                    {
                        throw new OperationException(retMO.Msg);
                    }

                    //对录入信息进行更新
                    await UserBL.GetInstance().RefreshDataAfterAddRoleAsync(selectRoleMOs);

                    hasSelect = true;
                }
                #endregion

                // The button is re-enabled in finally on every path, including after an error.
                this.okBtn.Enabled = false;
                // hasSelect stays false only when no role was marked either way. In that case a
                // toast reports that no identity was selected and the activity stays open.
                if (!hasSelect)
                {
                    //没有反选，也没有关联
                    MsgToast.Builder(this).ShowIconToast("未选择作何身份，操作取消。", MessageType.Info);
                }
                else
                {
                    MsgToast.ShowToast(this, "处理成功", ToastLength.Short);
                    AppSingleInstance.GetInstance().ActiveEvent(this);
                    this.Finish();
                }
            }
            catch(Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
            finally
            {
                okBtn.Enabled = true;
                if (waitDialog != null)
                {
                    waitDialog.Hide();
                }
            }
        }

        #endregion
    }


}
