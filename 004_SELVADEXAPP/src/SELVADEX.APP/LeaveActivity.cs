/*
 * Shows the comments other users have left for the current user in a list that supports
 * pull-to-refresh and load-more, and offers a bottom menu on each row to reply, delete the comment
 * or open the info it belongs to. OnCreate wires the views in FindViews and then InitData fetches
 * the first page (cursor 0) into a MyLeaveAdapter. A row tap records the row's index in
 * clickCmtPosition and opens the menu; the menu handler reads that index back and dispatches on
 * the chosen label's text. OnRefresh fetches the first page again and merges it into the adapter's
 * list, while OnLoadMore pages backwards using lastLoadMinId as the cursor. A batch shorter than
 * 20 items turns paging off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Text.Style;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using SELVADEX.BL;
using BasedComs.Droid.ToolTips;

using JG.AppCore;

namespace SELVADEX.APP
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Label = "My Activity")]
    public class LeaveActivity : BaseProtectedActivity, DropDownListView.IDropDownListViewListener
    {
        HomeButton homeBtn;
        DropDownListView listView;
        MyLeaveAdapter adapter;

        TextView titleText;
        TextView emptyView;
        ProgressBar loading;

        /// <summary>
        /// Adapter-relative index of the last tapped row, with header rows already subtracted; set
        /// by listView_ItemClick and read by List_ItemClick when a menu entry is chosen.
        /// </summary>
        int clickCmtPosition;

        /// <summary>
        /// Created on the first row tap and reused afterwards, so the ItemClick handler is attached
        /// only once.
        /// </summary>
        BottomDialogUtil popUtil;
        /// <summary>
        /// Its labels are the same literals that List_ItemClick switches on, so a label must be
        /// changed in both places.
        /// </summary>
        ConnerTextAdapter popAdapter;
        /// <summary>
        /// Smallest InfoCommentID loaded so far, used as the paging cursor; 0 means it has not yet
        /// been taken from the adapter's list.
        /// </summary>
        long lastLoadMinId;

        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);

                SetContentView(Resource.Layout.Leave);
                // FindViews must run before InitData because InitData uses the loading and
                // listView fields it assigns.
                FindViews();

                InitData();
            }
            catch (Exception ex)
            {
                MyAltertDialogBuilder builder = new MyAltertDialogBuilder(this);
                // Any failure during setup shows a dialog that cannot be cancelled, and its action
                // finishes the activity.
                builder.ShowNoCancel("初始化错误!", Finish, false);
            }
        }

        protected override long GetPageId()
        {
            return 4000005L;
        }
        void CollectionActivity_OnInfoChanged(object sender, InfoChangedEventArgs e)
        {
            if (this != null)
            {
                RunOnUiThread(() =>
                {
                });

            }
        }
        void FindViews()
        {
            homeBtn = FindViewById<HomeButton>(Resource.Id.homeBtn);
            homeBtn.Click += delegate
            {
                Finish();
            };

            titleText = FindViewById<TextView>(Resource.Id.titleText);
            titleText.Text = GetString(Resource.String.LeaveTitle);

            emptyView = FindViewById<TextView>(Resource.Id.emptyView);
            emptyView.Text = "还没有人跟你留言..";
            listView = FindViewById<DropDownListView>(Resource.Id.listView);
            listView.SetDropDownListViewListener(this);
            // The list shows emptyView instead of rows whenever the adapter has no items.
            listView.EmptyView = emptyView;
            listView.DropRefreshEnable = true;
            listView.PullLoadEnable = true;
            listView.ItemClick += listView_ItemClick;

            loading = FindViewById<ProgressBar>(Resource.Id.loading);
        }

        private async void InitData()
        {
            try
            {
                loading.Visibility = ViewStates.Visible;
                // A cursor of 0 asks for the first page; OnLoadMore passes the smallest loaded id
                // instead.
                var result = await InfoBL.GetInstance().GetCommentListByReceiverUserAsync(AppData.Main.CurrUser.UserID, 0);
                if (result.Ret != 0)
                {
                    throw new OperationException(result.Message);
                }

                // A null Data becomes an empty list, so the adapter is still created and the empty
                // view appears.
                var  list = result.Data ?? new List<InfoComment>();
                adapter = new MyLeaveAdapter(this,list);
                listView.Adapter = adapter;

                // A first page with fewer than 20 rows means there is nothing older to fetch. For
                // example, 12 rows turn load-more off, while exactly 20 rows leave it on.
                if (adapter.Count < 20)
                {
                    listView.PullLoadEnable = false;
                }

            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), BasedComs.Droid.ToolTips.MessageType.Info);
            }
            finally {
                // Runs on both success and failure, so the spinner never stays visible.
                loading.Visibility = ViewStates.Gone;
            }
        }

        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // Positions count header rows and the footer. With 1 header and 5 items, position
                // 0 and positions from 6 up are ignored, and position 3 maps to item index 2.
                if (e.Position < listView.HeaderViewsCount)
                {
                    return;
                }
                if (e.Position >= (adapter.Count + listView.HeaderViewsCount))
                {
                    return;
                }
                clickCmtPosition = e.Position - listView.HeaderViewsCount;
                ShowItemPop();
            }
            catch (Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), BasedComs.Droid.ToolTips.MessageType.Info);
            }
        }

        void ShowItemPop()
        {
            if (popUtil == null)
            {
                popUtil = new BottomDialogUtil(this);
                popAdapter = new ConnerTextAdapter(this,new String[] { "回复留言","删除留言","查看主题" });
                popUtil.List.Adapter = popAdapter;
                popUtil.List.ItemClick += List_ItemClick;
            }
            popUtil.ShowDialog();
        }

        void List_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // The item is looked up from the index stored when the row was tapped, not from
                // the menu position.
                var infoComment = adapter.GetDataItem(clickCmtPosition);
                // The chosen label's text selects the action, so the cases must match the strings
                // given to popAdapter.
                switch (popAdapter.DataList[e.Position])
                {
                    case "回复留言":
                        AddCommentTapped(infoComment);
                        break;
                    case "删除留言":
                        DelCommentTapped(infoComment);
                        break;
                    case "查看主题":
                        SeeInfoTapped(infoComment);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), BasedComs.Droid.ToolTips.MessageType.Info);
            }
            finally {
                // The menu closes whether or not the action throws. The async actions keep running
                // after this point.
                popUtil.HideDialog();
            }
        }

        async void AddCommentTapped(InfoComment infoComment)
        {
            MsgDialog mDialog = null;
            mDialog = MsgDialog.Builder(this);
            mDialog.ShowProgress("稍等..");
            try
            {
                // Replying is allowed only when RvRoleID is nonzero and also matches a role in the
                // locally stored list for the comment's company; failing either check blocks it.
                bool HasPermission = true;
                if (infoComment.RvRoleID == 0) {
                    HasPermission = false;
                }
                var list = RoleBL.GetInstance().GetRoleListLocal(infoComment.CompanyID);
                if (list.FindIndex(n => n.RoleID == infoComment.RvRoleID) < 0)
                {
                    HasPermission = false;
                }
                if (!HasPermission)
                {
                    MsgToast.Builder(this).ShowIconToast("您没有权限进行留言", BasedComs.Droid.ToolTips.MessageType.Info);
                    // Returning inside the try still runs the finally block, so the progress
                    // dialog is hidden.
                    return;
                }


                // A null result means the info was found neither locally nor on the server.
                var item = await GetInfoAsync(infoComment);
                if (item == null)
                {
                    throw new OperationException("原始信息已删除");
                }

                // When SendRoleName is empty, a fixed fallback label is passed as the reply
                // target's name.
                IntentUtil.RunToReply(
                    this,
                    item,
                    infoComment.InfoCommentID,
                    infoComment.RvRoleID,
                    string.IsNullOrEmpty(infoComment.SendRoleName) ? "留言" : infoComment.SendRoleName,
                    0
                    );
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), BasedComs.Droid.ToolTips.MessageType.Info);
            }
            finally
            {
                mDialog.Hide();
            }

        }
        
        async void DelCommentTapped(InfoComment infoComment)
        {
            MsgDialog mDialog = null;
            mDialog = MsgDialog.Builder(this);
            mDialog.ShowProgress("稍等..");
            try
            {
                // The row is removed locally only after the server reports success (Ret == 0), so
                // a failed delete leaves the list unchanged.
                var result = await InfoBL.GetInstance().DelInfoCommentAsync(null, infoComment.CompanyID, infoComment.InfoID, infoComment.InfoCommentID);
                if (result.Ret != 0)
                {
                    throw new OperationException(result.Msg);
                }
                adapter.RemoveItem(infoComment);
                MsgToast.ShowToast(this, "删除成功!", ToastLength.Short);

            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), BasedComs.Droid.ToolTips.MessageType.Info);
            }
            finally
            {
                mDialog.Hide();
            }
        }

        async Task<Info> GetInfoAsync(InfoComment infoComment)
        {
            try
            {
                // The local copy is checked first and the server is asked only when it is missing.
                // A nonzero Ret throws, and a null Data leaves info null, which AddCommentTapped
                // treats as deleted.
                var info = InfoBL.GetInstance().GetInfoLocal(infoComment.CompanyID, infoComment.RvRoleID, infoComment.InfoID);
                if (info == null) {
                    var result = await InfoBL.GetInstance().GetInfoAsync(infoComment.CompanyID, infoComment.InfoID, infoComment.RvRoleID, true);
                    if (result.Ret != 0)
                    {
                        throw new OperationException(result.Msg);
                    }
                    if (result.Data != null) {
                        info = result.Data;
                    }
                }
               
                return info;
            }
            catch (Exception)
            {
                throw;
            }
        }

        void SeeInfoTapped(InfoComment infoComment)
        {
            InfoUtil.RunToInfoDetailActivity(this, infoComment.CompanyID, infoComment.RvRoleID, infoComment.InfoID);
        }

        public async void OnRefresh()
        {
            try
            {
               var result = await InfoBL.GetInstance().GetCommentListByReceiverUserAsync(AppData.Main.CurrUser.UserID, 0);
                if (result.Ret != 0)
                {
                    throw new OperationException(result.Message);
                }
                // Turns load-more back on, since InitData or OnLoadMore may have turned it off
                // after a short page.
                listView.PullLoadEnable = true;
                // The adapter is still null if InitData failed before creating it, so refresh can
                // rebuild the list from scratch.
                if (adapter == null)
                {
                    adapter = new MyLeaveAdapter(this, new List<InfoComment>());
                    listView.Adapter = adapter;
                }
                if (result.Data != null)
                {
                    // The fresh first page is merged with the rows already shown; how duplicates
                    // and order are resolved is decided by GetCommentListUnion.
                    adapter.cmtList = ExpandMethods.GetCommentListUnion(result.Data, adapter.cmtList).ToList();
                    adapter.NotifyDataSetInvalidated();
                }

            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast("更新失败", BasedComs.Droid.ToolTips.MessageType.Info);
            }
            finally {
                // Always ends the refresh indicator, whether the update succeeded or failed.
                listView.OnRefreshComplete();
            }


        }

        public async void OnLoadMore()
        {
            try
            {
                if (lastLoadMinId == 0) {
                    // On the first load-more the cursor comes from the loaded rows. If the list is
                    // empty, Min throws, which lands in the catch and shows the load-failure
                    // toast.
                    lastLoadMinId = adapter.cmtList.Min(n => n.InfoCommentID);
                }
                var result = await InfoBL.GetInstance().GetCommentListByReceiverUserAsync(AppData.Main.CurrUser.UserID,lastLoadMinId);
                if (result.Ret != 0)
                {
                    throw new OperationException(result.Message);
                }
                if (result.Data == null || !result.Data.Any())
                {
                    listView.PullLoadEnable = false;
                    return;
                }
                //分页最大数量已知，最小数量未知
                lastLoadMinId = result.Data.Min(n => n.InfoCommentID);

                adapter.cmtList.AddRange(result.Data);

                // A batch smaller than the page size of 20 is treated as the last one.
                if (result.Data.Count < 20)
                {
                    listView.PullLoadEnable = false;
                }

                adapter.NotifyDataSetChanged();
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast("加载失败", BasedComs.Droid.ToolTips.MessageType.Info);
            }
            finally
            {
                listView.OnLoadComplete();
            }
        }

        public override void Finish()
        {
            base.Finish();
            // Called after base.Finish so that the fade and slide-out animation applies to this
            // activity's exit.
            OverridePendingTransition(Resource.Animation.fade_in, Resource.Animation.push_right_out);
        }
    }
}
