/*
 * Builds a new union (alliance) of companies from one initiating company and a list of member
 * companies, then submits it. The initiating company is chosen automatically when the admin
 * company list has exactly one entry; otherwise the user picks it from a centred popup. Members
 * are added through a search screen whose result comes back in OnActivityResult. Members are
 * removed through a bottom dialog that works on the row recorded in clickPosition. The OK handler
 * validates the name, the initiator and the member list, calls AddUnionCompanyAsync, refreshes
 * roles, returns Result.Ok and closes. masterCompany and adapter hold the state that the pickers,
 * the search launch and the submit all share.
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

using SELVADEX.BL;

using JG.AppCore;
using BasedComs.Droid.ToolTips;


namespace SELVADEX.APP
{
    [Activity(Label = "My Activity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class CreateUnionCompany : SoftAutoClosedActivity2
    {
        private HomeButton homeBtn;
        private Button okBtn;
        private EditText unionNameInput;
        private TextView raiseCpyName;
        private ListView mListView;
        private ContactCommonAdapter adapter;
        private RelativeLayout raiseLayout;

        /// <summary>
        /// Null until an initiator is chosen; Btn_Click and okBtn_Click both refuse to go on while
        /// it is null.
        /// </summary>
        private Company masterCompany;
        private RelatedPopUtil centerPopUtil;
        /// <summary>
        /// Admin companies loaded once in InitRaiseCompanyData; the same list later fills the
        /// initiator popup.
        /// </summary>
        private List<Company> lstMasterCompany;

        private View footerView;

        private ConnerTextAdapter bottomAdapter;
        private BottomDialogUtil bottomPop;

        /// <summary>
        /// Row tapped in mListView, saved by mListView_ItemClick and read by List_ItemClick,
        /// because the bottom dialog only reports which action was chosen, not which row.
        /// </summary>
        private int clickPosition;

        private ContactCommonAdapter centerPopAdater;

        /// <summary>
        /// FindViews must run before InitRaiseCompanyData, which writes raiseCpyName and may attach
        /// a handler to raiseLayout. Any failure here shows a dialog that cannot be cancelled and
        /// finishes the activity.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);

                SetContentView(Resource.Layout.CreateUnionCompany);

                FindViews();

                InitRaiseCompanyData();
            }
            catch (Exception e)
            {
                Util.LogException("创建联谊机构界面出现初始化异常:", e);

                (new MyAltertDialogBuilder(this)).ShowNoCancel("初始化错误!", this.Finish, false);
            }
        }

        private void FindViews()
        {
            homeBtn = FindViewById<HomeButton>(Resource.Id.homeBtn);
            homeBtn.Click += (param0, param1) =>
            {
                Finish();
            };

            okBtn = FindViewById<Button>(Resource.Id.okBtn);
            okBtn.Click += okBtn_Click;

            unionNameInput = FindViewById<EditText>(Resource.Id.unionNameInput);
            raiseCpyName = FindViewById<TextView>(Resource.Id.raiseCpyName);

            mListView = FindViewById<ListView>(Resource.Id.mListView);
            mListView.ItemClick += mListView_ItemClick;

            // The footer is added before the adapter is set, because older Android ListView
            // versions reject footers added after SetAdapter.
            AddListFooterBtn();

            // The member list starts empty; rows are added only from the search result in
            // OnActivityResult.
            adapter = new ContactCommonAdapter(this, null, 0);
            mListView.Adapter = adapter;

            raiseLayout = FindViewById<RelativeLayout>(Resource.Id.raiseLayout);
        }

        private void InitRaiseCompanyData()
        {
            lstMasterCompany = PBBL.GetInstance().GetAdminCompany();

            // With exactly one admin company, it becomes the fixed initiator and raiseLayout gets
            // no click handler, so it cannot be changed. With a null list, zero companies or
            // several, the layout becomes clickable and the initiator stays null until the user
            // picks one.
            if (lstMasterCompany != null && (lstMasterCompany.Count == 1))
            {
                masterCompany = lstMasterCompany[0];

                raiseCpyName.Text = masterCompany.GetTitle();
            }
            else
            {
                raiseLayout.Click += Btn_Click;

                masterCompany = null;
            }
        }

        private void AddListFooterBtn()
        {
            footerView = LayoutInflater.Inflate(Resource.Layout.ClickLayout, null);

            var btn = footerView.FindViewById<Button>(Resource.Id.clickBtn);
            btn.Text = GetString(Resource.String.add);
            // The footer button and raiseLayout share Btn_Click, which tells them apart by view
            // Id.
            btn.Click += Btn_Click;

            mListView.AddFooterView(footerView);
        }


        private void mListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // The bottom dialog and its single-action adapter are built on first use only, so
                // the ItemClick handler is attached once.
                if (bottomPop == null)
                {
                    bottomPop = new BottomDialogUtil(this);
                    bottomAdapter = new ConnerTextAdapter(this, new string[] { "删除" });
                    bottomPop.List.Adapter = bottomAdapter;
                    bottomPop.List.ItemClick += List_ItemClick;
                }

                clickPosition = e.Position;
                bottomPop.ShowDialog();
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
        }

        private void List_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                if ("删除".Equals(bottomAdapter[e.Position]))
                {
                    // Removes the row saved in clickPosition, not the row of the dialog item that
                    // was clicked.
                    adapter.RemoveItem(clickPosition);
                    adapter.NotifyDataSetChanged();

                    MsgToast.ShowToast(this, "已删除");
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
            finally
            {
                // The dialog is hidden whether the removal succeeded, failed or another action was
                // picked.
                bottomPop.HideDialog();
            }
        }

        private void Btn_Click(object sender, System.EventArgs e)
        {
            try
            {
                var view = (View)sender;
                if (view.Id == Resource.Id.clickBtn)
                {
                    // The initiator must be known before searching, because it is serialized and
                    // passed to the search screen.
                    if (masterCompany == null)
                    {
                        throw new OperationException("请先选择发起机构");
                    }

                    string masterJson = JsonHelper.GetJson<Company>(masterCompany);
                    // members stays an empty string when there are no rows; otherwise it is a JSON
                    // list of ids, e.g. rows with ids 5 and 9 give the serialized list [5,9].
                    string members = "";
                    if (adapter.Count > 0)
                    {
                        List<long> lstIds = adapter.GetDataList().Select(n => n.GetID()).ToList();
                        members = JsonHelper.GetJson<List<long>>(lstIds);
                    }

                    // The chosen company comes back under RequestSearchSchoolCode in
                    // OnActivityResult.
                    IntentUtil.RunToSearchSchoolActivity(this, ActivityRequestCode.RequestSearchSchoolCode, masterJson, members);
                }
                else if (view.Id == Resource.Id.raiseLayout)
                {
                    RaiseCompanyClickHandle();
                }
            }
            catch( Exception ex )
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
        }

        /// <summary>
        /// The popup is built on the first tap only. Its width is four fifths of the list width
        /// with integer division first: a 1000 px list gives (1000/5)*4 = 800, and a 1003 px list
        /// also gives 800. The adapter gets the admin companies, or null when that list is null or
        /// empty.
        /// </summary>
        private void RaiseCompanyClickHandle()
        {
            if (centerPopUtil == null)
            {
                centerPopUtil = new RelatedPopUtil(this);
                centerPopUtil.InitPopWin((mListView.Width / 5) * 4, ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent, LayoutRules.CenterInParent);
                centerPopUtil.SetPopContentBgResId(Resource.Drawable.corner_border_boderless);

                centerPopAdater = new ContactCommonAdapter(this, lstMasterCompany != null && lstMasterCompany.Any() ? lstMasterCompany.SubTypeToParentType<Company, IContact>() : null, 0);
                centerPopUtil.List.Adapter = centerPopAdater;
                // Removing the handler before adding it keeps exactly one subscription.
                centerPopUtil.List.ItemClick -= CenterPopList_ItemClick;
                centerPopUtil.List.ItemClick += CenterPopList_ItemClick;
            }

            centerPopUtil.ShowHalfPopAtLocation(mListView, "选择发起机构", GravityFlags.Center, 0, 0);
        }

        private void CenterPopList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                var idata = centerPopAdater.GetData(e.Position);
                // Items that are not Company are ignored; the finally block still dismisses the
                // popup.
                if (!(idata is Company))
                {
                    return;
                }
                Company cpy = (Company)idata;

                // The duplicate check only runs when an initiator already exists and the member
                // list is not empty. It rejects a company whose id is already among the members.
                if (masterCompany != null && adapter != null && adapter.Count > 0)
                {
                    var lstData = adapter.GetDataList();
                    if (lstData.Exists(n => n.GetID() == cpy.GetID()))
                    {
                        throw new OperationException("该机构已经存在添加的联盟列表中，操作取消。");
                    }
                }

                masterCompany = cpy;

                raiseCpyName.Text = masterCompany.GetTitle();
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
            finally
            {
                // Dismissed in every outcome: selected, ignored or rejected.
                centerPopUtil.PopWind.Dismiss();
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            try
            {
                base.OnActivityResult(requestCode, resultCode, data);

                // Cancelled results, a missing intent and an empty JsonDataStrKey extra are all
                // ignored without a message.
                if (resultCode != Result.Ok)
                {
                    return;
                }

                string jsondata;
                Company cpy;

                switch (requestCode)
                {
                    case ActivityRequestCode.RequestSearchSchoolCode:

                        if (data == null)
                        {
                            return;
                        }

                        jsondata = data.GetStringExtra("JsonDataStrKey");
                        if (string.IsNullOrEmpty(jsondata))
                        {
                            return;
                        }

                        // The returned company is appended as is; no duplicate check is done in
                        // this branch.
                        cpy = JsonHelper.ParseFromJson<Company>(jsondata);
                        adapter.AddItem(cpy);
                        adapter.NotifyDataSetChanged();
                        break;

                    // This request code sets the initiator from the returned company; a JSON
                    // string that parses to null raises an error toast.
                    case 21110:

                        if (data == null)
                        {
                            return;
                        }
                        jsondata = data.GetStringExtra("JsonDataStrKey");

                        if (string.IsNullOrEmpty(jsondata))
                        {
                            return;
                        }

                        cpy = JsonHelper.ParseFromJson<Company>(jsondata);
                        if (cpy == null)
                        {
                            throw new OperationException("选择发起机构失败");
                        }
                        raiseCpyName.Text = cpy.GetTitle();

                        masterCompany = cpy;

                        break;
                }
            }
            catch (Exception e)
            {
                MsgToast.Builder(this).ShowIconToast(e.GetExceptionMsg(), MessageType.Info);
            }
        }

        /// <summary>
        /// The button is disabled for the whole operation and re-enabled in finally, including on
        /// the early return for an empty name. Checks run in order: name, initiator, at least one
        /// member. Member ids are sent in adapter order as JSON. A nonzero Ret shows the server
        /// message. On success, a Role carrying the new CompanyID is passed to the role refresh,
        /// and SetResult comes before Finish so the caller receives Ok.
        /// </summary>
        private async void okBtn_Click(object sender, System.EventArgs e)
        {
            MsgDialog dialog = null;
            try
            {
                okBtn.Enabled = false;

                // The Trim check also rejects names made only of spaces, such as "  ".
                if (string.IsNullOrEmpty(unionNameInput.Text) || string.IsNullOrEmpty(unionNameInput.Text.Trim()))
                {
                    AppUtil.ShowErrorTip(unionNameInput, "请输入机构名");
                    return;
                }

                if (masterCompany == null)
                {
                    throw new OperationException("请选择发起机构");
                }

                if (adapter.Count <= 0)
                {
                    throw new OperationException("请添加联谊机构数据!");
                }

                dialog = MsgDialog.Builder(this);
                dialog.ShowProgress("正在创建...");

                List<long> lstIds = new List<long>();
                foreach (var item in adapter.GetDataList())
                {
                    lstIds.Add(item.GetID());
                }

                APITResult<Company> result = await PBBL.GetInstance().AddUnionCompanyAsync(
                    masterCompany.GetCompanyID(), 
                    JsonHelper.GetJson<List<long>>(lstIds), 
                    unionNameInput.Text, 
                    0
                );

                if (result.Ret != 0)
                {
                    throw new OperationException(result.Msg);
                }

                //刷新角色列表
                var bl = UserBL.GetInstance();
                List<Role> lstRole = new List<Role>();
                lstRole.Add(new Role()
                {
                    CompanyID = result.Data.CompanyID
                });
                await bl.RefreshDataAfterAddRoleAsync(lstRole);

                MsgToast.ShowToast(this, "创建成功");

                SetResult(Result.Ok);
                Finish();
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
            finally
            {
                okBtn.Enabled = true;

                // dialog is still null when validation failed before the progress dialog was
                // shown.
                if (dialog != null)
                {
                    dialog.Hide();
                }
            }
        }
    }
}
