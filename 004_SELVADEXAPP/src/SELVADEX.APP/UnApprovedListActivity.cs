using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using BasedComs.Droid.ToolTips;
using JG.AppCore;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    /// <summary>
    /// 待审核的加入申请：按机构分组，可同意或拒绝
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class UnApprovedListActivity : BaseProtectedActivity
    {
        private ExpandableListView eListView;
        private UnApprovedListAdapter adapter;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.a_expandable_emptyable_listview_activity);
            FindViewById<TextView>(Resource.Id.headerTitle).Text = "微友申请";
            eListView = FindViewById<ExpandableListView>(Resource.Id.eListView);
            var emptyView = FindViewById<TextView>(Resource.Id.emptyText);
            emptyView.Text = "暂无待审核的申请";
            eListView.EmptyView = emptyView;
            adapter = new UnApprovedListAdapter(this, null);
            eListView.SetAdapter(adapter);
            LoadDataAsync();
        }

        private async void LoadDataAsync()
        {
            var dialog = MsgDialog.Builder(this);
            dialog.ShowProgress("加载中...");
            try
            {
                var result = await ContactBL.GetInstance().GetConfirmUserRequestAsync();
                if (result.Ret != 0)
                {
                    throw new OperationException(result.Message);
                }
                var groups = (result.Data ?? new List<UserRequest>()).GroupBy(n => n.CompanySName)
                    .Select(n => new GroupElement<UserRequest>() { GroupName = n.Key, ElementList = n.ToList(), IsShowRight = true }).ToList();
                adapter.ChangeData(groups);
                ContactUtil.ExpandAllGroup(eListView, adapter);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
            finally
            {
                dialog.Hide();
            }
        }
    }
}
