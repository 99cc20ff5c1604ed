/*
 * Lets the user pick one of the locally stored companies and hands the choice back to the activity
 * that started this screen. FindViews sets the title, hides the add button, attaches the empty
 * view and fills the list at once from ContactBL. Tapping a company serializes it to JSON under
 * "JsonDataStrKey", sets Result.Ok and finishes, which is the key BaseCompanyDetail.InitExtraData
 * reads. If setup fails, the error is logged and a dialog without a cancel button closes the
 * activity.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using SELVADEX.BL;
using JG.AppCore;
using BasedComs.Droid.ToolTips;
using System.Collections.Generic;


namespace SELVADEX.APP
{
    [Activity(Label = "My Activity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class SelectRaiseCompany : BaseActivity
    {
        HomeButton homeBtn;//头部

        Button addBtn;//添加

        ListView cpyListView;//机构列表
        ContactCommonAdapter adapter;//列表适配器
        TextView emptyView;//空视图

        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);
                SetContentView(Resource.Layout.SelectCompanyRaiseLayout);
                FindViews();

            }
            catch (Exception e)
            {
                JG.AppCore.Util.LogException("选择发起创建的机构出现异常:", e);
                // The dialog receives Finish as its callback, so confirming it closes the screen
                // instead of leaving a half-built list.
                new BasedComs.Droid.ToolTips.MyAltertDialogBuilder(this).ShowNoCancel("初始化错误!", this.Finish, false);
            }
        }

        void FindViews()
        {
            //加载头部
            homeBtn = FindViewById<HomeButton>(Resource.Id.homeBtn);
            homeBtn.TitleString = GetString(Resource.String.title_choice_group);
            homeBtn.Click += (s, e) =>
              {
                  this.Finish();
              };

            //隐藏添加按钮
            addBtn = FindViewById<Button>(Resource.Id.addFBtn);
            addBtn.Visibility = ViewStates.Gone;
            //加载空视图
            emptyView = FindViewById<TextView>(Resource.Id.emptyView);

            //加载机构列表
            cpyListView = FindViewById<ListView>(Resource.Id.listView1);
            // The list shows the empty view whenever the adapter has no items.
            cpyListView.EmptyView = emptyView;
            emptyView.Text = GetString(Resource.String.search_none_data);
            cpyListView.ItemClick += this.cpyListView_ItemClick;
            InitListViewData();
        }



        void InitListViewData()
        {
            // The list is read from local storage with CompanyType.All, so it is loaded
            // synchronously during OnCreate.
            List<SELVADEX.BL.Company> companyList = ContactBL.GetInstance().GetCompanyListLocal(false,false, CompanyType.All);
            // ContactCommonAdapter takes IContact items, so the company list is converted to its
            // parent type first.
            List<IContact> contactList = ExpandMethods.SubTypeToParentType<SELVADEX.BL.Company, IContact>(companyList);
            adapter = new ContactCommonAdapter(this, contactList, 0);
            cpyListView.Adapter = adapter;
        }

        void cpyListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                var contact = adapter.GetData(e.Position);
                // Items that are not companies are ignored, and the screen stays open.
                if (contact is SELVADEX.BL.Company)
                {
                    SELVADEX.BL.Company com = (SELVADEX.BL.Company)contact;
                    // The company travels as a JSON string because the receiving side parses it
                    // back with JsonHelper.ParseFromJson.
                    var iDataStr = JsonHelper.GetJson<SELVADEX.BL.Company>(com);
                    Intent data = new Intent();
                    data.PutExtra("JsonDataStrKey", iDataStr);
                    // SetResult is called before Finish so the caller receives Ok together with
                    // the data.
                    SetResult(Result.Ok, data);
                    this.Finish();
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }

        }
    }
}
