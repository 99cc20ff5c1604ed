/*
 * A screen that searches institutions by keyword and returns the one the user picks to the screen
 * that started it. Optional intent extras supply the initiating company and the ids already
 * chosen, and these are used to reject duplicate picks. Typing toggles the search button. A search
 * queries PBBL and loads the results into the adapter. An item click validates the pick, packs it
 * into a result intent, sets Ok and closes.
 */
using Android.Graphics;
using Android.Views;
using Android.Text;
using Android.Widget;
using System;
using System.Collections.Generic;
using Android.OS;
using Android.App;
using Android.Content;
using Android.Content.PM;
using System.Runtime.CompilerServices;
using System.Linq;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class SearchInstitutionActivity : BaseActivity
    {
        private HomeButton homeBtn;
        private Button searchBtn;
        private EditText input;
        private ListView listView;
        private SchoolListAdapter adapter;
        private TextView emptyView;
        private FrameLayout searchLayout;
        /// <summary>
        /// The initiating institution, parsed from the JsonDataStrKey extra. It stays null when the
        /// extra is absent, and that turns off all duplicate checks.
        /// </summary>
        private SELVADEX.BL.Company masterCompany;
        /// <summary>
        /// The ids already selected, parsed from JsonDataStrKey2. A null or empty list skips the
        /// already-added check.
        /// </summary>
        private List<long> selectLst;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.Relationship_SearchSchoolLayout);
                this.FindViews();
                // Runs after FindViews, though it only reads extras and does not touch the views.
                this.InitExtra();
            }
            catch (Exception ex)
            {
                new BasedComs.Droid.ToolTips.MyAltertDialogBuilder(this).ShowNoCancel("初始化错误!", () => this.Finish(), false);
            }
        }

        private void FindViews()
        {
            this.homeBtn = FindViewById<HomeButton>(Resource.Id.BackBtn);
            this.homeBtn.Click += (s, e) =>
            {
                this.Finish();
            };
            this.searchBtn = FindViewById<Button>(Resource.Id.SearchBtn);
            this.searchBtn.Click += searchBtn_Click;
            this.input = FindViewById<EditText>(Resource.Id.InputText);
            this.input.TextChanged += input_TextChanged;
            this.searchLayout = FindViewById<FrameLayout>(Resource.Id.SearchBtnLayout);
            // The search layout stays hidden until the first click on the search button.
            this.searchLayout.Visibility = ViewStates.Gone;
            this.listView = FindViewById<ListView>(Resource.Id.DataListView);
            this.emptyView = FindViewById<TextView>(Resource.Id.EmptyView);
            this.emptyView.Text = "未查找到相关数据!";
            // Because the adapter starts with an empty list, the empty message shows from the
            // start and again after any search that returns no rows.
            this.listView.EmptyView = emptyView;
            this.listView.ItemClick += listView_ItemClick;

            this.adapter = new SchoolListAdapter(this, new List<SELVADEX.BL.Company>());
            this.listView.Adapter = adapter;
        }

        private void InitExtra()
        {
            if (this.Intent.Extras == null)
            {
                return;
            }
            if (this.Intent.Extras.ContainsKey("JsonDataStrKey"))
            {
                var jsonStr = this.Intent.GetStringExtra("JsonDataStrKey");
                this.masterCompany = SELVADEX.BL.JsonHelper.ParseFromJson<SELVADEX.BL.Company>(jsonStr);
            }
            if (this.Intent.Extras.ContainsKey("JsonDataStrKey2"))
            {
                var jsonStr = this.Intent.GetStringExtra("JsonDataStrKey2");
                this.selectLst = SELVADEX.BL.JsonHelper.ParseFromJson<List<long>>(jsonStr);
            }
        }

        private async void searchBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The first click reveals the search layout, even when the input is empty.
                if (this.searchLayout.Visibility == ViewStates.Gone)
                {
                    this.searchLayout.Visibility = ViewStates.Visible;
                }

                // With empty input, no query runs and the list keeps its previous results.
                if (string.IsNullOrEmpty(this.input.Text))
                {
                    return;
                }
                var result = await SELVADEX.BL.PBBL.GetInstance().QueryCompanyListByKeyWordAsync(this.input.Text);
                // A nonzero Ret counts as a failure. The exception carries the server message to
                // the catch, which shows it as a toast and leaves the list unchanged.
                if (result.Ret != 0)
                {
                    throw new JG.AppCore.OperationException(result.Message);
                }
                // A null Data is replaced with an empty list so that Count never reads a null
                // list.
                this.adapter.ChangeDataList(result.Data ?? new List<SELVADEX.BL.Company>());
            }
            catch (Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(JG.AppCore.ExceptionUtil.GetExceptionMsg(ex), BasedComs.Droid.ToolTips.MessageType.Info);
            }
        }

        private void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                var cpy = this.adapter.GetCompany(e.Position);

                // An invalid pick throws here. The catch shows the message, and the screen stays
                // open for another choice.
                this.ValidateSelectCpy(cpy);
                Intent data = new Intent();
                // Returns the id, the short name and the full JSON of the company under three
                // separate keys for the caller to read.
                data.PutExtra("BackDataKey", cpy.CompanyID);
                data.PutExtra("StringExtraReturnKey", cpy.CompanySName);
                data.PutExtra("JsonDataStrKey", SELVADEX.BL.JsonHelper.GetJson(cpy));
                SetResult(Result.Ok, data);
                this.Finish();
            }
            catch (Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(JG.AppCore.ExceptionUtil.GetExceptionMsg(ex), BasedComs.Droid.ToolTips.MessageType.Info);
            }
        }

        /// <summary>
        /// Compares GetID values. With a master id of 5 and selected ids [7, 9], picking 5 fails as
        /// the initiating institution, 9 fails as already added, and 8 passes.
        /// </summary>
        private void ValidateSelectCpy(SELVADEX.BL.Company cpy)
        {
            if (this.masterCompany == null)
            {
                return;
            }
            //主机构
            if (this.masterCompany.GetID() == cpy.GetID())
            {
                throw new JG.AppCore.OperationException("该机构是发起机构，不能重复选择。");
            }
            //已选择机构
            if ((this.selectLst != null) && (this.selectLst.Any()))
            {
                if (this.selectLst.Exists(n => n == cpy.GetID()))
                {
                    throw new JG.AppCore.OperationException("该机构已经在列表中，不能重复添加。");
                }
            }
            

        }

        private void input_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            try
            {
                // The search button is shown only while the input has text.
                if (string.IsNullOrEmpty(this.input.Text))
                {
                    this.searchBtn.Visibility = ViewStates.Gone;
                }
                else
                {
                    this.searchBtn.Visibility = ViewStates.Visible;
                }
            }
            catch (Exception)
            {
            }
        }

        public override void Finish()
        {
            base.Finish();
            // Uses the same slide-out animation as the other screens.
            OverridePendingTransition(Resource.Animation.in_form_left_anim, Resource.Animation.out_from_right_anim);
        }

    }
}
