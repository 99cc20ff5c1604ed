/*
 * Shows the locally stored subject names in a list and lets the user pick, add or delete one.
 * Tapping a row returns its name to the calling activity under TeachTaskNameKey with Result.Ok,
 * and the home button returns Result.Canceled. Adding opens a text-input activity whose answer
 * comes back through OnActivityResult. Each change is written through InfoBL before the adapter is
 * updated, and every Finish plays the reverse slide animation.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Net;
using Android.Graphics;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Util;

using BasedComs.Droid.ToolTips;
using JG.AppCore;
using Java.Net;
using Java.IO;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class TeachTaskActivity : AutoCloseReceiverActivity
    {
        private HomeButton homeBtn;
        private Button addBtn;
        private TextView titleText;
        private TextView emptyView;
        private ListView list;

        private SingleTextAdapter adapter;

        /// <summary>
        /// Any exception during setup shows a dialog whose only action finishes the activity.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.C10PNListPage);
                FindViews();
                InitData();
            }
            catch (Exception)
            {
                new MyAltertDialogBuilder(this).ShowNoCancel("初始化错误!", Finish, false);
            }
        }

        private void FindViews()
        {
            this.homeBtn = FindViewById<HomeButton>(Resource.Id.homeBtn);
            this.homeBtn.Click += homeBtn_Click;
            this.addBtn = FindViewById<Button>(Resource.Id.addBtn);
            this.addBtn.Click += addBtn_Click;
            this.titleText = FindViewById<TextView>(Resource.Id.titleText);
            this.titleText.Text = "选择科目";

            this.emptyView = FindViewById<TextView>(Resource.Id.emptyView);
            this.list = FindViewById<ListView>(Resource.Id.list);
            // With EmptyView set, the list shows this hint text instead of rows whenever the
            // adapter has no items.
            this.list.EmptyView = emptyView;

            emptyView.Text = "未查找到相关科目信息,通过右上角按钮添加吧";

            this.list.ItemLongClick += list_ItemLongClick;
        }

        void list_ItemLongClick(object sender, AdapterView.ItemLongClickEventArgs e)
        {
            // The row's name fills the confirmation text. Only on confirm is the subject deleted
            // locally and then removed from the adapter, so a failed delete leaves the row in
            // place and shows the error instead.
            new MyAltertDialogBuilder(this).Show("提示", string.Format("确定删除科目“{0}”", adapter[e.Position]), "确定", "取消", () =>
            {
                try
                {
                    InfoBL.GetInstance().DeleteInfoSubjectLocal(adapter[e.Position]);
                    adapter.RemoveItem(e.Position);
                    MsgToast.ShowToast(this, "已删除", ToastLength.Short);
                }
                catch (Exception ex)
                {
                    MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
                }
            }, null, true);
        }

        void addBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The entered name arrives in OnActivityResult under RequestStringCode.
                IntentUtil.RunToAddStringActivity(this, "添加科目", "科目名", ActivityRequestCode.RequestStringCode, false, "", "请输入科目名称", InputTypes.Null, "保存");
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            try
            {
                base.OnActivityResult(requestCode, resultCode, data);
                // Only an OK result for the subject request is handled, and a null or empty name
                // is ignored. The name is saved before it is added to the list, so a failed save
                // never shows a new row.
                if (resultCode == Result.Ok)
                {
                    if (requestCode == ActivityRequestCode.RequestStringCode)
                    {//科目
                        var subejctName = data.GetStringExtra("StringExtraReturnKey");
                        if (string.IsNullOrEmpty(subejctName)) return;
                        InfoBL.GetInstance().SaveInfoSubject(subejctName);
                        adapter.AddData(subejctName);
                    }
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        void homeBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Canceled tells the caller that no subject was picked.
                SetResult(Result.Canceled);
                Finish();
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        private void InitData()
        {
            // A null result is treated as an empty list, which brings up the empty view.
            var list = InfoBL.GetInstance().GetInfoSubjectListLocal() ?? new List<InfoSubject>();
            var infoList = new List<string>(list.Count);
            infoList.AddRange(from n in list select n.SubjectName);
            adapter = new SingleTextAdapter(this, infoList, Resource.Layout.C10PNListItem, Resource.Id.name);
            this.list.Adapter = adapter;
            this.list.ItemClick += list_ItemClick;
        }

        void list_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                var intent = new Intent();
                // The caller reads the chosen subject name from this extra.
                intent.PutExtra("TeachTaskNameKey", adapter[e.Position]);
                SetResult(Result.Ok, intent);
                Finish();
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        public override void Finish()
        {
            base.Finish();
            // Overriding Finish applies the reverse slide to every exit path, including the error
            // dialog in OnCreate.
            OverridePendingTransition(Resource.Animation.slide_in_reverse, Resource.Animation.slide_out_reverse);
        }
    }
}
