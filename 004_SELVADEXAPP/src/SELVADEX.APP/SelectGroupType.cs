/*
 * Picker of staff group types for one company. The types come from JSON passed in the intent or,
 * when that JSON is missing, unparsable or empty, from PBBL.GetStaffGrpTypeAsync, and their names
 * fill a single-text list. Choosing a row returns Result.Ok with the chosen type and the whole
 * type list as JSON, so a caller can pass the list back through RunToSelectGroupType next time and
 * skip the fetch. The back button returns Result.Canceled, and the more button, which shows a
 * refresh icon, fetches the types again.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using BasedComs.Droid.ToolTips;
using JG.AppCore;
using SELVADEX.BL;
using System.Linq;

namespace SELVADEX.APP
{
    [Activity]
    public class SelectGroupTypeActivity:MyListActivity
    {
        private long companyId;
        private SingleTextAdapter adapter;
        private List<StaffGrpType> typeList;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                // base.OnCreate calls InitValues, so exceptions thrown there, such as a zero
                // company id, reach AppUtil.LoadError in this catch block.
                base.OnCreate(savedInstanceState);
              
            }
            catch (Exception ex)
            {
                AppUtil.LoadError(this, ex, "加载出错");
            }
        }

        protected override void InitValues()
        {
            base.InitValues();

            this.companyId = this.Intent.GetLongExtra("CompanyIDKey", 0);
            // A missing extra gives the default 0, which is rejected.
            if (this.companyId == 0)
            {
                throw new OperationException("数据不正确");
            }

            this.headerTitle.Text = "选择分类";
            this.moreBtn.SetImageResource(Resource.Drawable.icon_refresh);
            this.mListView.EmptyView = this.emptyView;
            this.adapter = new SingleTextAdapter(this, new List<string>(), Resource.Layout.SingleRowText, Resource.Id.srt_tView);
            this.mListView.Adapter = this.adapter;
            this.mListView.ItemClick += this.mListView_ItemClick;
            // A parsing failure falls through to the network fetch below, and so does a null or
            // empty list. The return skips the fetch only when passed-in types were found.
            try
            {
                string jsonStr = this.Intent.GetStringExtra("JsonDataStrKey");
                if (!string.IsNullOrEmpty(jsonStr))
                {
                    this.typeList = BL.JsonHelper.ParseFromJson<List<StaffGrpType>>(jsonStr);
                    if (this.typeList != null && this.typeList.Count > 0)
                    {
                        this.adapter.ChangeSourceData(this.typeList.Select(n => n.StaffGroupTypeName).ToList());
                        return;
                    }
                }
            }
            catch (Exception ex)
            {

            }
            this.InitListViewAsync();

        }

        private void mListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // Rows hold only names, so the type is looked up by name. When two types share a
                // name, the first match in typeList is returned.
                StaffGrpType type = this.typeList.Find(n => n.StaffGroupTypeName.Equals(this.adapter[e.Position]));
                if (type == null)
                {
                    throw new OperationException("数据异常!");
                }
                Intent intent = new Intent();
                intent.PutExtra("JsonDataStrKey", JsonHelper.GetJson<StaffGrpType>(type));
                intent.PutExtra("JsonDataStrKey2", JsonHelper.GetJson<List<StaffGrpType>>(this.typeList));
                this.SetResult(Result.Ok, intent);
                this.Finish();
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }
       
        /// <summary>
        /// This is async void, so errors are caught here and shown as a toast. The finally block
        /// ends the loading state and hides the progress dialog whether or not the fetch succeeded.
        /// </summary>
        private async void InitListViewAsync()
        {
            MsgDialog msgDlg = MsgDialog.Builder(this);
            try
            {
                AppUtil.LoadBegin(this.loading, this.emptyView, "正在获取分类数据...");

                msgDlg.ShowProgress("正在获取分类数据,请稍后...");

                await this.FreshData();
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
            finally
            {
                AppUtil.LoadEnd(this.loading, this.emptyView, "未找到相关分类数据");
                msgDlg.Hide();
            }
        }

        protected override  void BackClick()
        {
            this.SetResult(Result.Canceled);
            this.Finish();
        }
        /// <summary>
        /// Same flow as InitListViewAsync: a progress dialog and the loading state wrap a fresh
        /// fetch, and errors become a toast.
        /// </summary>
        protected override async void MoreBtnClick()
        {
            MsgDialog msgDlg = MsgDialog.Builder(this);
            try
            {
                msgDlg.ShowProgress("刷新中...");

                AppUtil.LoadBegin(this.loading, this.emptyView, "刷新中...");
                await this.FreshData();
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
            finally
            {
                msgDlg.Hide();
                AppUtil.LoadEnd(this.loading, this.emptyView, "未找到相关分类数据");
            }
        }

        private async System.Threading.Tasks.Task FreshData()
        {
            APITResult<List<StaffGrpType>> ret = await PBBL.GetInstance().GetStaffGrpTypeAsync(this.companyId);
            // A non-zero Ret means failure, and its Msg becomes the error text. A null or empty
            // list is also treated as an error. In both cases the adapter keeps showing its
            // previous names.
            if (ret.Ret != 0)
            {
                throw new OperationException(ret.Msg);
            }
            this.typeList = ret.Data;
            if (this.typeList == null || this.typeList.Count <= 0)
            {
                throw new OperationException("未找到分类数据。");
            }

            this.adapter.ChangeSourceData(this.typeList.Select(n => n.StaffGroupTypeName).ToList());
        }


        /// <summary>
        /// Starts the picker for a result under requestCode. typeListJson is attached only when it
        /// is non-empty, so the default empty string makes the picker fetch the types.
        /// </summary>
        public static void RunToSelectGroupType(Activity context,long companyId,int requestCode, string typeListJson="")
        {
            Intent intent = new Intent(context, typeof(SelectGroupTypeActivity));
            intent.PutExtra("CompanyIDKey", companyId);
            if (!string.IsNullOrEmpty(typeListJson))
            {
                intent.PutExtra("JsonDataStrKey", typeListJson);
            }
            context.StartActivityForResult(intent, requestCode);
        }
        
    }
}
