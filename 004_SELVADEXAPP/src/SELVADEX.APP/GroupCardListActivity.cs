/*
 * Lists the groups of one company and lets the user join them. InitValues creates an adapter over
 * an empty list with company names hidden, reads the company ID from the intent and starts
 * loading, and the fetched groups then replace the adapter's list. The loading and empty views
 * show progress, an empty-list message or the error text. When a join input activity returns Ok
 * under the join request code, the group card it sends back as JSON replaces the matching row.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Widget;
using Android.Content.PM;
using SELVADEX.BL;
using JG.AppCore;
using Android.Views;
using Android.Content;
using Android.Text;

namespace SELVADEX.APP
{
    /// <summary>
    /// 机构搜索列表
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class GroupCardListActivity : MyListActivity
    {
        private GroupCardAdapter adapter;

        private long companyId;

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
            }
            catch (Exception)
            {
            }

        }

        protected override void InitValues()
        {
            base.InitValues();
            this.headerTitle.Text = "群组列表";
            this.mListView.EmptyView = emptyView;
            adapter = new GroupCardAdapter(this, new List<GroupCard>(), isShowRemarkName: false);
            this.mListView.Adapter = adapter;
            // A missing extra gives 0, which is passed to the request unchanged.
            companyId = Intent.GetLongExtra("CompanyIDKey", 0);
            InitListDataAsync();
        }

        private async void InitListDataAsync()
        {
            try
            {
                AppUtil.LoadBegin(loading, emptyView, "加载中...");
                var result = await ContactBL.GetInstance().GetGroupListAsync(companyId);
                // A non-zero Ret is thrown so the catch puts its message into the empty view
                // instead of filling the list.
                if (result.Ret != 0)
                {
                    throw new OperationException(result.Message);
                }
                adapter.ChangeDataList(result.Data);
                AppUtil.LoadEnd(loading, emptyView, "该机构暂无群组！");
            }
            catch (Exception exp)
            {
                AppUtil.LoadEnd(loading, this.emptyView, ExceptionUtil.GetExceptionMsg(exp));
            }
        }
        
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Results other than Ok, and Ok results without JSON, leave the list as it was.
            if (resultCode != Result.Ok) return;
            if (requestCode == ActivityRequestCode.RequestJoinGroupCode)
            {
                var json = data.GetStringExtra("JsonDataStrKey");
                if (string.IsNullOrEmpty(json)) return;
                var groupCard = SELVADEX.BL.JsonHelper.ParseFromJson<GroupCard>(json);
                // Replaces the row with the same company and group IDs, so its button shows the
                // updated state.
                adapter.ChangeItem(groupCard);
            }
        }
    }
}
