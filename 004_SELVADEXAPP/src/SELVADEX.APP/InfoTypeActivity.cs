/*
 * Shows a portrait screen listing the information types stored locally for the company passed in
 * the intent, and starts a send flow for the type the user taps. OnCreate inflates the layout,
 * binds the views and then loads the data, and any exception there shows a dialog whose callback
 * finishes the activity. Tapping an item starts a send flow with request code 11101. When that
 * flow returns Ok, a second send flow runs for the type with ID 3 using the returned task name,
 * and the activity closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using SELVADEX.BL;
using BasedComs.Droid.ToolTips;
using JG.AppCore;

namespace SELVADEX.APP
{
    [Activity(Label = "My Activity",ScreenOrientation = ScreenOrientation.Portrait)]
    public class InfoTypeActivity : AutoCloseReceiverActivity
    {
        HomeButton homeBtn;
        Button addBtn;
        TextView titleText;
        ListView list;
        SingleTextAdapter adapter;

        /// <summary>
        /// Read from intent extras in InitData, defaulting to 0 when an extra is missing.
        /// </summary>
        long companyId;
        long roleId;
        /// <summary>
        /// Built from typeList in the same order and bound to the adapter, so a list position
        /// indexes into it.
        /// </summary>
        List<string> strList;
        List<InfoType> typeList;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.xReportTypeLayout);
                this.FindViews();
                this.InitData();
            }
            catch (System.Exception)
            {

                // Also reached when InitData throws because no types were found, so an empty type
                // list closes the screen.
                new MyAltertDialogBuilder(this).ShowNoCancel(("初始化错误!"), this.Finish, false);
            }
        }

        void FindViews()
        {
            this.homeBtn = this.FindViewById<HomeButton>(Resource.Id.homeBtn);
            this.homeBtn.Click += homeBtn_Click;


            titleText = FindViewById<TextView>(Resource.Id.titleText);
            titleText.Text = "选择信息类别";

            list = FindViewById<ListView>(Resource.Id.list);
            addBtn = FindViewById<Button>(Resource.Id.this_addBtn);
            // Hidden because this screen only selects a type.
            addBtn.Visibility = ViewStates.Gone;
        }

        void homeBtn_Click(object sender, EventArgs e)
        {
            // Reports Canceled to the starting activity before closing.
            this.SetResult(Result.Canceled);
            this.Finish();
        }


        void InitData()
        {
            companyId = Intent.GetLongExtra("CompanyIDKey", 0);
            roleId = Intent.GetLongExtra("RoleIdKey", 0);

            typeList = InfoBL.GetInstance().GetInfoTypeListLocal(companyId);
            // Both null and empty lists throw, which OnCreate's catch handles.
            if (typeList == null || (!typeList.Any()))
            {
                throw new OperationException("未查找到可发送的类别信息");
            }

            strList = typeList.Select(n => n.InfoTypeName).ToList();

            adapter = new SingleTextAdapter(this, strList, Resource.Layout.ListItemXBao2, Resource.Id.titleTxt, false);
            list.Adapter = adapter;
            this.list.ItemClick += list_ItemClick;
        }

        void list_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // Matches by name rather than by position, so when two types share a name the
                // first one in typeList is used.
                var info = typeList.Find(n => n.InfoTypeName == strList[e.Position]);
                // 11101 is the request code that OnActivityResult checks.
                InfoUtil.RunSendInfoWithoutKemu(this, info, companyId, roleId, 11101, Intent.GetStringExtra("InfoDataKey"));
            }
            catch (System.Exception ex)
            {
                // Errors show a toast and leave the list open so another item can be tried.
                MsgToast.Builder(this).ShowIconToast(JG.AppCore.ExceptionUtil.GetExceptionMsg(ex), BasedComs.Droid.ToolTips.MessageType.Info);
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Only an Ok result for request 11101 continues; any other result leaves this screen
            // open.
            if (resultCode == Result.Ok && requestCode == 11101)
            {
                string taskName = data.GetStringExtra("TeachTaskNameKey");
                // Uses the type with ID 3 whichever item was tapped.
                var inf = typeList.Find(n => n.InfoTypeID == 3);
                InfoUtil.RunSendInfoWithKemu(this, inf.InfoTypeID, inf.InfoTypeName, companyId, roleId, taskName, Intent.GetStringExtra("InfoDataKey"));
                this.Finish();
            }
        }
    }
}
