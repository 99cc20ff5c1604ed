/*
 * Search screen that finds schools or organizations by keyword and opens one. InitValue configures
 * the shared search layout from SearchListBackActivity, binds a SearchCompanyAdapter and hooks
 * item clicks. The search button queries by keyword and loads the returned list into the adapter.
 * Tapping a row starts GroupCardListActivity with that company's ID.
 */
using Android.App;
using Android.Content;
using Android.Widget;
using BasedComs.Droid;
using BasedComs.Droid.ToolTips;
using JG.AppCore;
using System;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class SearchCompanyAcitivity : SearchListBackActivity
    {
        protected SearchCompanyAdapter adapter;

        /// <summary>
        /// Same launch pattern as the group-number search, with its own event label.
        /// </summary>
        public static void RunSearchCompanyActivity(Context context)
        {
            AppUtil.PostMTAKVEvent(context, 1000005, "按学校查找");
            Intent intent = new Intent(context, typeof(SearchCompanyAcitivity));
            context.StartActivity(intent);
            if (context is Activity)
            {
                ((Activity)context).OverridePendingTransition(Resource.Animation.right_in_fast, Resource.Animation.fade_out);
            }
        }

        protected override void InitValue()
        {
            input.Hint = "输入学校名称";
            homeBtn.TitleString = "按学校查找";
            searchBtn.Text = "搜索";
            adapter = new SearchCompanyAdapter(this, new System.Collections.Generic.List<Company>());
            listView.Adapter = adapter;
            // Hooked after the adapter is bound, so click positions index the adapter's current
            // list.
            listView.ItemClick += listView_ItemClick;
        }

        private void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // e.Position indexes the list most recently passed to ChangeDataList; only the company
            // ID is passed on.
            var company = adapter.GetCompany(e.Position);
            Intent intent = new Intent(this, typeof(GroupCardListActivity));
            intent.PutExtra(BasedConstants.CompanyIDKey, company.CompanyID);
            this.StartActivity(intent);
        }


        protected override async void searchBtn_Click(object sender, System.EventArgs e)
        {
            // Unlike the group search, the dialog is shown before validation, so an empty input
            // also shows it and then hides it. This is why finally can call Hide without a null
            // check.
            MsgDialog dgl = MsgDialog.Builder(this);
            dgl.ShowProgress("正在搜索...");
            try
            {
                AppUtil.LoadBegin(loading, emptyView, "正在搜索...");
                base.searchBtn_Click(sender, e);
                if (string.IsNullOrEmpty(input.Text))
                {
                    throw new OperationException("请输入输入机构/学校名称！");
                }
                var result = await PBBL.GetInstance().QuerySchoolListByKeyWordAsync(input.Text);
                if (result.Ret != (int)ErrorCode.Succ)
                {
                    throw new OperationException(result.Message);
                }
                // A null Data becomes an empty list, so the adapter is not handed null and the
                // empty view appears.
                adapter.ChangeDataList(result.Data ?? new System.Collections.Generic.List<Company>());
                AppUtil.LoadEnd(loading, emptyView, "未查找到相关数据!");
            }
            catch (Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), BasedComs.Droid.ToolTips.MessageType.Info);
                AppUtil.LoadEnd(loading, emptyView, "搜索失败!");
            }
            finally
            {
                dgl.Hide();
            }
        }
    }
}
