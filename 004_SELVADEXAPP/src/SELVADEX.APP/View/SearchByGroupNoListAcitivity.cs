/*
 * Search screen that looks up a single group card by group or class number. InitValue fills the
 * shared search layout from SearchListBackActivity. An async click handler runs the lookup while a
 * progress dialog and loading state are shown, and puts the single result, or an empty list, into
 * a GroupCardAdapter. When a DETAIL request result comes back OK with card JSON, that card is
 * handed to the adapter's ChangeItem.
 */
using Android.App;
using Android.Content;
using Android.Text;
using Android.Widget;
using BasedComs.Droid;
using BasedComs.Droid.ToolTips;
using JG.AppCore;
using System;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class SearchByGroupNoListAcitivity : SearchListBackActivity
    {
        protected GroupCardAdapter adapter;

        /// <summary>
        /// Static entry point that posts an event, starts the screen and applies the slide-in
        /// transition. The transition is applied only when the context is an Activity, since a
        /// plain Context has no OverridePendingTransition.
        /// </summary>
        public static void RunSearchByGroupNoListAcitivity(Context context)
        {
            AppUtil.PostMTAKVEvent(context, 1000005, "按组号查找");
            Intent intent = new Intent(context, typeof(SearchByGroupNoListAcitivity));
            context.StartActivity(intent);
            if (context is Activity)
            {
                ((Activity)context).OverridePendingTransition(Resource.Animation.right_in_fast, Resource.Animation.fade_out);
            }
        }

        protected override void InitValue()
        {
            input.Hint = "输入组号/班级号";
            // ClassNumber makes the soft keyboard numeric.
            input.InputType = InputTypes.ClassNumber;
            homeBtn.TitleString = "按组号/班级号查找";
            searchBtn.Text = "搜索";
            adapter = new GroupCardAdapter(this, new System.Collections.Generic.List<GroupCard>(), true);
            listView.Adapter = adapter;
        }

        protected override async void searchBtn_Click(object sender, EventArgs e)
        {
            MsgDialog dgl = null;
            try
            {
                // Loading starts before the empty-input check, so an empty input also ends in the
                // catch, which closes loading with the failure text.
                AppUtil.LoadBegin(loading, emptyView, "正在搜索...");
                // The base call reveals the search area only when the input is non-empty.
                base.searchBtn_Click(sender, e);
                if (string.IsNullOrEmpty(input.Text))
                {
                    throw new OperationException(string.Format("请输入{0}！", "组号/班级号"));
                }
                // The dialog is created only after validation, which is why the finally block
                // null-checks it.
                dgl = MsgDialog.Builder(this);
                dgl.ShowProgress("正在搜索...");
                var result = await ContactBL.GetInstance().GetGroupAsync(input.Text);
                // Any Ret other than success becomes an OperationException, and the catch shows
                // its message as a toast.
                if (result.Ret != (int)ErrorCode.Succ)
                {
                    throw new OperationException(result.Message);
                }

                // The lookup yields at most one card, so it is wrapped in a one-item list; a null
                // result clears the list so the empty view shows.
                if (result.Data != null)
                {
                    adapter.ChangeDataList(new System.Collections.Generic.List<GroupCard> { result.Data });
                }
                else
                {
                    adapter.ChangeDataList(new System.Collections.Generic.List<GroupCard>());
                }

                AppUtil.LoadEnd(loading, emptyView, "未查找到相关数据!");
            }
            catch (Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), BasedComs.Droid.ToolTips.MessageType.Info);
                AppUtil.LoadEnd(loading, emptyView, "搜索失败!");
            }
            finally
            {
                if (dgl != null) { dgl.Hide(); }
            }
        }


        protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Non-OK results are ignored, data is read only for DETAIL, and missing JSON leaves
            // the list unchanged.
            if (resultCode != Result.Ok)
            {
                return;
            }
            if (requestCode == (int)IntentCode.DETAIL)
            {
                var dataJson = data.GetStringExtra(BasedConstants.JsonDataStrKey);
                if (string.IsNullOrEmpty(dataJson))
                {
                    return;
                }
                var mCard = JsonHelper.ParseFromJson<GroupCard>(dataJson);
                adapter.ChangeItem(mCard);
            }
        }
    }
}
