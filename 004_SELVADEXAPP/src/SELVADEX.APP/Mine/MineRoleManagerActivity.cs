/*
 * Shows the signed-in user's roles as an expandable list with up to two groups: roles already
 * joined, and roles not yet joined. OnCreate reads the "BooleanKey" extra, then wires the views
 * and footers, then loads the data, and then subscribes to RoleBL's UserRoleUpdated event. That
 * event rebuilds the groups through the same GetDataList path and closes the page once no group is
 * left. Tapping a joined role opens RoleTempActivity with that role serialized to JSON. Tapping a
 * role in the not-yet-joined group does nothing.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Graphics;

using Java.Interop;
using JG.AppCore;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class MineRoleManagerActivity : BaseProtectedActivity, ExpandableListView.IOnGroupClickListener
    {
        private bool isContainsJoined = true;//是否包含已加入学校或者机构
        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.MineRoleManager);
                // This must be read before FindViews, because AddFooterBtn uses the flag to decide
                // whether any footer is added at all.
                isContainsJoined = Intent.GetBooleanExtra("BooleanKey", true);
                FindViews();
                SetViewValue();
                InitListData();
                // The handler is attached only after the first load has been started. It is
                // detached again in OnDestroy, so the singleton RoleBL does not keep calling into
                // a finished activity.
                RoleBL.GetInstance().UserRoleUpdated += MineRoleManagerActivity_UserRoleUpdated;
            }
            catch (Exception ex)
            {
                AppUtil.LoadError(this, ex, "加载出错");
            }
        }

        protected override long GetPageId()
        {
            return 4000002;
        }
        protected override void OnDestroy()
        {
            base.OnDestroy();
            RoleBL.GetInstance().UserRoleUpdated -= MineRoleManagerActivity_UserRoleUpdated;
        }

        /// <summary>
        /// The event may arrive off the UI thread, so the reload and all adapter work are
        /// marshalled onto it. The adapter may still be null here if InitListData has not finished
        /// or has failed, and in that case it is built and expanded just as on first load.
        /// </summary>
        void MineRoleManagerActivity_UserRoleUpdated(object sender, SELVADEX.BL.UserRoleEventArgs e) //通知界面更新
        {
            AppUtil.RunActionOnUIThread(this, async () =>
            {
                try
                {
                    var result = await GetDataList(isContainsJoined);
                    if (adapter == null)
                    {
                        adapter = new RoleManagerAdapter(this, result);
                        mListView.SetAdapter(adapter);
                        ContactUtil.ExpandAllGroup(mListView, adapter);
                    }
                    else
                    {
                        adapter.RefreshData(result);
                    }
                    var resultCount= result.Count;
                    // An empty result means neither group has any role, for example no joined
                    // roles and zero unjoined roles. The page then closes itself through the
                    // overridden Finish.
                    if (resultCount == 0)
                    {
                        this.Finish();
                    }
                }
                catch (Exception ex)
                {
                    BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(JG.AppCore.ExceptionUtil.GetExceptionMsg(ex), BasedComs.Droid.ToolTips.MessageType.Info);
                }

            });
        }

        private HomeButton homeBtn;
        private TextView headerTitle;
        private RoleManagerAdapter adapter;
        private TextView emptyView;
        private ProgressBar loading;
        private ExpandableListView mListView;
        private const int AssociateRequest = 2122;

        private void FindViews()
        {
            homeBtn = FindViewById<HomeButton>(Resource.Id.homeBtn);
            headerTitle = FindViewById<TextView>(Resource.Id.headerTitle);
            loading = FindViewById<ProgressBar>(Resource.Id.loadingProgress);
            mListView = FindViewById<ExpandableListView>(Resource.Id.PageListView);
            // Group clicks go through the IOnGroupClickListener implementation below, while child
            // taps come through this event.
            mListView.ChildClick += mListView_ChildClick;
            mListView.SetOnGroupClickListener(this);
            emptyView = FindViewById<TextView>(Resource.Id.emptyView);
            emptyView.Text = "未查找到相关数据,请刷新试试";
            AddFooterBtn();
        }

        /// <summary>
        /// The group and child positions map straight onto the RoleManagerData list built by
        /// GetDataList. When joined roles exist they form group 0, and the unjoined roles form the
        /// next group.
        /// </summary>
        private void mListView_ChildClick(object sender, ExpandableListView.ChildClickEventArgs e)
        {
            try
            {
                var data = adapter.GetGroupItem(e.GroupPosition);
                var item = data.RoleList[e.ChildPosition];
                if (data.AssociateType == RoleManagerType.Associatable)
                {
                    return;
                }//职务登录
                Intent intent = new Intent(this, typeof(RoleTempActivity));
                intent.PutExtra("JsonDataStrKey", JsonHelper.GetJson(item));
                this.StartActivity(intent);
                this.OverridePendingTransition(Resource.Animation.right_in, Resource.Animation.left_out);

            }
            catch (Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(JG.AppCore.ExceptionUtil.GetExceptionMsg(ex), BasedComs.Droid.ToolTips.MessageType.Info);
            }
        }

        private void SetViewValue()
        {
            homeBtn.titleText.Text = GetString(Resource.String.mine_user_relation);
            headerTitle.Text = "";
        }

        private void AddFooterBtn()
        {
            if (!isContainsJoined)
            {
                return;
            }
            // Footers are added here, before InitListData attaches the adapter, which older
            // Android list views require for footer views. Both buttons appear only in the mode
            // that includes joined organisations.
            var footer1 = LayoutInflater.Inflate(Resource.Layout.LayoutFooters, null);
            var joinBut = footer1.FindViewById<Button>(Resource.Id.LayoutFooterJoinSchoolBtn);
            joinBut.Text = "加入其他机构/学校";
            mListView.AddFooterView(footer1);

            var footer2 = LayoutInflater.Inflate(Resource.Layout.SettingInfoItemView, null);
            var paddingValueDip = 10;
            var newBtn = footer2.FindViewById<Button>(Resource.Id.ItemViewActionBtn);
            newBtn.SetBackgroundResource(Resource.Drawable.common_btn_selector_bg_bottom);
            // The 10 dip padding is converted to pixels for the current screen density, so the
            // button keeps the same physical size across devices.
            var paddingValue = CommonUtils.Dip2Px(this, paddingValueDip);
            newBtn.SetPadding(paddingValue, paddingValue, paddingValue, paddingValue);
            newBtn.Click += newBtn_Click;
            newBtn.Text = "新建班级/群组";
            mListView.AddFooterView(footer2);
        }

        void newBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The page address is built from the configured base URL plus the current user's
                // access token as a query parameter. A missing token or base URL throws, and the
                // catch block shows the failure as a toast.
                string addGroup = AppData.GetBaseUrl(AppData.Main.PreUrl) + "/exthtml5/AddGroup/index.html?AccessToken=" + AppData.Main.UserToken.Token;
                IntentUtil.RunToInnerBrowser(this, addGroup, false, 4000004L, "1","0");
            }
            catch (Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(JG.AppCore.ExceptionUtil.GetExceptionMsg(ex), BasedComs.Droid.ToolTips.MessageType.Info);

            }
        }

        /// <summary>
        /// This runs as async void from OnCreate, so any failure must be caught here. The finally
        /// block always hides the progress bar and sets the empty-view text, whether loading
        /// succeeded or not.
        /// </summary>
        private async void InitListData()
        {
            try
            {
                AppUtil.LoadBegin(loading, emptyView, "请稍等...");
                var result=await GetDataList(isContainsJoined);
                adapter = new RoleManagerAdapter(this, result);
                mListView.SetAdapter(adapter);
                ContactUtil.ExpandAllGroup(mListView, adapter);
            }
            catch (Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(JG.AppCore.ExceptionUtil.GetExceptionMsg(ex), BasedComs.Droid.ToolTips.MessageType.Info);

            }
            finally
            {
                AppUtil.LoadEnd(loading, emptyView, "未找到相关数据！");
            }
        }

        /// <summary>
        /// The groups are built in a fixed order. The joined group comes first, only when
        /// isContainsJoined is true and at least one role exists. The unjoined group comes next,
        /// only when the server returns roles. For example, with two joined roles and no unjoined
        /// roles, the result is a single "已加入" group. A non-zero Ret from the unrelated-roles call
        /// throws OperationException with the server message.
        /// </summary>
        private async Task<List<RoleManagerData>> GetDataList(bool isContainsJoined = true)
        {

            var dataList = new List<RoleManagerData>();
            if (isContainsJoined)
            {
                var roleList = await GetRoleList();
                if (roleList != null && roleList.Count > 0)
                {
                    var joinedData = new RoleManagerData()
                    {
                        GroupName = "已加入",
                        AssociateType = RoleManagerType.Associated,
                        RoleList = roleList,
                    };
                    dataList.Add(joinedData);
                }
            }

            var result = await RoleBL.GetInstance().GetUnRelateRolesAsync(AppData.Main.CurrUser.UserID, false);
            if (result.Ret != 0)
            {
                throw new OperationException(result.Message);
            }
            if (result.Data != null && result.Data.Count > 0)
            {
                var unJoinedData = new RoleManagerData()
                {
                    GroupName = "未加入",
                    AssociateType = RoleManagerType.Associatable,
                    RoleList = result.Data,
                };
                dataList.Add(unJoinedData);
            }

            return dataList;
        }

        /// <summary>
        /// Export exposes this method to Java so the layout can bind it by name through an onClick
        /// attribute. Ids other than the two handled below are ignored.
        /// </summary>
        [Export]
        public void OnView_Click(View v)
        {
            try
            {

                if (v.Id == Resource.Id.homeBtn)
                {
                    this.Finish();
                }
                else if (v.Id == Resource.Id.LayoutFooterJoinSchoolBtn)
                {
                    IntentUtil.RunToAssociateTypeSelect(this);
                }
            }
            catch (Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowTextToast(JG.AppCore.ExceptionUtil.GetExceptionMsg(ex));

            }
        }

        /// <summary>
        /// The locally cached role list is used when it has entries. Only a null or empty cache
        /// triggers a server request, whose null Data is turned into an empty list, so callers
        /// never receive null from the fetch branch.
        /// </summary>
        private async Task<List<Role>> GetRoleList()
        {
            var roleList = RoleBL.GetInstance().GetRoleListLocal();
            if (roleList == null || !roleList.Any())
            {
                var result = await SELVADEX.BL.RoleBL.GetInstance().GetRolesByUserAsync();
                if (result.Ret != 0)
                {
                    throw new OperationException(result.Message);
                }
                roleList=result.Data??new List<Role>();
            }
            return roleList;
        }
        /// <summary>
        /// Returning true consumes every group click, so the groups that ExpandAllGroup opened can
        /// never be collapsed by the user.
        /// </summary>
        public bool OnGroupClick(ExpandableListView parent, View clickedView, int groupPosition, long id)
        {
            return true;
        }
        /// <summary>
        /// Every close uses the reverse slide animation, including closes from the home button and
        /// from the empty-result case.
        /// </summary>
        public override void Finish()
        {
            base.Finish();
            this.OverridePendingTransition(Resource.Animation.left_in, Resource.Animation.right_out);
        }
    }
}
