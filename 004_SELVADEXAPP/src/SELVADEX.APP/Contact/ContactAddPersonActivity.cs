/*
 * Shows the entry menu for adding a person to a group, based on the shared AddPersonEntity. For
 * the UnionSchollAddPerson adapter type it offers Menu1Str and Menu2Str. Otherwise it offers
 * search and, unless parents are being added, Menu3Str. Picking an organisation option records
 * AddType on ContactAddEntity and opens the contact selector with request code 1. An OK result
 * from the selector closes this screen with OK, and destroying the screen clears the shared
 * AddPersonEntity.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Content.PM;

using JG.AppCore;
using SELVADEX.BL;
using BasedComs.Droid.ToolTips;
using BasedComs.Droid;

namespace SELVADEX.APP
{
    /// <summary>
    /// 联系人详情
    /// </summary>
    [Activity(Label = "ContactAddPersonActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ContactAddPersonActivity : AutoCloseReceiverActivity
    {
        private SingleTextAdapter2 adapter;
        private ListView mListView;
        private TextView headerTitle;

        /// <summary>
        /// These texts are both displayed and matched in the click switch, so changing one constant
        /// changes both the menu and its handling.
        /// </summary>
        private const string Menu0Str = "搜索姓名/手机号";
        private const string Menu1Str = "从原机构添加";
        private const string Menu2Str = "从本联谊机构添加";
        private const string Menu3Str = "从本机构添加";

        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);
                SetContentView(Resource.Layout.ContactAddPersonActivity);
                FindViews();
                InitUiValue();
            }
            catch (Exception ex)
            {
                AppUtil.LoadError(this, ex, "加载出错");
            }
        }
        
        protected override void OnDestroy()
        {
            base.OnDestroy();
            // After this, GetInstance returns a new empty object until InitData runs again.
            AddPersonEntity.GetInstance().Clear();
        }
        /// <summary>
        /// 查找控件
        /// </summary>
        void FindViews()
        {
            mListView = FindViewById<ListView>(Resource.Id.mListView);
            // The cast requires the list's parent to be a LinearLayout. The same commonMargin is
            // applied on the left and right.
            LinearLayout.LayoutParams param= (LinearLayout.LayoutParams)mListView.LayoutParameters;
            param.LeftMargin = this.Resources.GetDimensionPixelSize(Resource.Dimension.commonMargin);
            param.RightMargin = this.Resources.GetDimensionPixelSize(Resource.Dimension.commonMargin);
            mListView.LayoutParameters = param;
            mListView.ItemClick += mListView_ItemClick;
        }

        /// <summary>
        /// 初始化ui
        /// </summary>
        void InitUiValue()
        {
            HomeButton homeBtn = FindViewById<HomeButton>(Resource.Id.home_btn);
            homeBtn.TitleString = "返回";

            headerTitle = FindViewById<TextView>(Resource.Id.header_title);
            headerTitle.Text = AddPersonEntity.GetInstance().SearchAddEntity.AddTitle;

            List<string> list = new List<string>(3);

            if (AddPersonEntity.GetInstance().ContactAddEntity.contactAdapterType == ContactAdapterType.UnionSchollAddPerson)
            {
                list.Add(Menu1Str);
                list.Add(Menu2Str);
            }
            else
            {
                list.Add(Menu0Str);
                // Parent additions get only the search option.
                if (!AddPersonEntity.GetInstance().SearchAddEntity.IsAddParent)
                {
                    list.Add(Menu3Str);
                }
            }

            adapter = new SingleTextAdapter2(this, list, Resource.Layout.SingleTextAdapter3, Resource.Id.text, false, true);
            mListView.Adapter = adapter;
        }

        void mListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // Matches on the displayed string, so the order of menu entries does not affect
                // which action runs.
                string text = adapter[e.Position];
                switch (text)
                {
                    case Menu0Str:
                        {
                            IntentUtil.RunContactAddBySearchActivity(this);
                        }
                        break;

                    case Menu1Str:
                    case Menu3Str: //从现有机构添加班主任
                        {
                            // AddType is 0 for the existing-organisation options and 1 for
                            // Menu2Str. Request code 1 links the selector's result to
                            // OnActivityResult.
                            AddPersonEntity.GetInstance().ContactAddEntity.AddType = 0;
                            IntentUtil.RunSelectContact(this, AddPersonEntity.GetInstance().SearchAddEntity.AddTitle, 1, AddPersonEntity.GetInstance().ContactAddEntity.contactAdapterType);
                        }
                        break;

                    case Menu2Str://选择没有隶属机构的下级联谊机构
                        {
                            AddPersonEntity.GetInstance().ContactAddEntity.AddType = 1;
                            IntentUtil.RunSelectContact(this, AddPersonEntity.GetInstance().SearchAddEntity.AddTitle, 1, AddPersonEntity.GetInstance().ContactAddEntity.contactAdapterType);
                        }
                        break;
                }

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
                // A cancelled or failed result leaves this screen open.
                if (resultCode != Result.Ok)
                    return;

                if (requestCode == 1)
                {
                    // A successful selection is passed back up as OK, and this screen closes.
                    this.SetResult(Result.Ok);
                    this.Finish();
                }
            }
            catch (Exception ex)
            {

                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }

        }

        #region [    点击响应    ]

        [Java.Interop.ExportAttribute()]
        public void OnView_Click(View view)
        {
            try
            {
                switch (view.Id)
                {
                    //   返回
                    case Resource.Id.home_btn:
                        this.Finish();
                        break;
                }

            }
            catch (Exception ex)
            {

                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }

        }
        #endregion
    }
}
