/*
 * Drives the detail screen of an alliance company and builds on the base company detail screen. It
 * lists the member companies of the alliance, and lets an alliance admin rename the company,
 * replace its avatar, invite another company and remove a member. Dialogs and popups are built
 * lazily on first use and kept in fields. Results from other screens all come back through
 * OnActivityResult, which routes them by request code: camera and album pictures go through a crop
 * step before upload. The clicked row index, the master company and the temporary camera file are
 * held in fields so that later callbacks can reach them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using JG.AppCore;
using SELVADEX.APP.Common;
using BasedComs.Droid.ToolTips;

namespace SELVADEX.APP
{
    [Activity(Label = "My Activity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class UnionCompanyDetail : BaseCompanyDetail
    {
        /// <summary>
        /// The member flagged IsMaster, which is the company that started the alliance. It is
        /// looked up in both InitUiValue and InitUiState, and the remove-member logic compares
        /// against it.
        /// </summary>
        private BL.Company masterCpy;
        #region 界面私有成员Adapter
        private ContactCommonAdapter adapter;
        private ConnerTextAdapter morePopAdapter;
        #endregion
        #region 界面显示逻辑私有成员
        private PopWindowUtil morePopUtil;
        private List<int> popNames;

        private ConnerTextAdapter unionListPopAdapter;
        private BottomDialogUtil unionListPopUtil;
        /// <summary>
        /// Row index last tapped in the member list. It is saved before the confirm dialog opens,
        /// and ExitUnionCompany reads it again later, so it must still point at the same adapter
        /// row when the removal runs.
        /// </summary>
        private int clickPosition;

        private ConnerTextAdapter headImgAdapter;
        private BottomDialogUtil headImgPopUtil;
        /// <summary>
        /// Target of the camera capture, or the picked album image. It is passed to the crop step
        /// and cleared once the cropped bitmap arrives.
        /// </summary>
        private Android.Net.Uri cameraUri;
        /// <summary>
        /// Temporary capture file in the cache folder. It is deleted after cropping.
        /// </summary>
        private Java.IO.File cameraFile;
        #endregion

        #region 界面初始化
        protected override void InitUiValue()
        {
            // The master is resolved before the base initialisation runs, so anything that base
            // code triggers can already see it.
            masterCpy = company.UnionCompanyList.Find(n => n.IsMaster);
            base.InitUiValue();
        }

        protected override void InitUiState()
        {
            commonBtn.Visibility = ViewStates.Gone;
            commonBtnLayout.Visibility = ViewStates.Gone;
            // Only alliance admins get the "more" menu, which is the way to invite companies.
            if (BL.RoleBL.GetInstance().IsAllianceAdmin(company.GetID(), 0))
            {
                moreBtn.Visibility = ViewStates.Visible;
            }
            else
            {
                moreBtn.Visibility = ViewStates.Gone;
            }
            jgmArrow.Visibility = ViewStates.Visible;

            // Cleared first so that a list without a master shows an empty initiator label rather
            // than stale text.
            fqText.Text = "";

            //显示下方列表
            this.listView.Visibility = ViewStates.Visible;
            // An empty or missing member list still gets an adapter (built from null), so the list
            // view and later adapter.Count checks work either way.
            if (company.UnionCompanyList == null || company.UnionCompanyList.Any() == false)
            {
                adapter = new ContactCommonAdapter(this, null);
                this.listView.Adapter = adapter;
            }
            else
            {
                // Converts the company list to the contact interface that the shared adapter
                // expects.
                List<BL.IContact> cpyLists = ExpandMethods.SubTypeToParentType<BL.Company, BL.IContact>(company.UnionCompanyList);
                adapter = new ContactCommonAdapter(this, cpyLists);
                this.listView.Adapter = adapter;

                masterCpy = company.UnionCompanyList.Find(n => n.IsMaster);
                if (masterCpy != null)
                {
                    fqText.Text = masterCpy.GetTitle();
                }
            }

            // Handlers are attached here, so each InitUiState call adds one more subscription.
            this.headImg.Click += Ui_Click;
            this.jgmLayout.Click += Ui_Click;
            this.listView.ItemClick += listView_ItemClick;
            this.moreBtn.Click += moreBtn_Click;
        }
        /// <summary>
        /// Routes clicks on the header. Tapping the avatar opens the picture options. Tapping the
        /// name row opens a text-entry screen, but only when this is an alliance company and the
        /// user administers it. That screen's result returns under RequestStringCode and reaches
        /// AlterCpyName.
        /// </summary>
        private void Ui_Click(object sender, EventArgs e)
        {
            try
            {
                View view = (View)sender;
                if (view.Id == Resource.Id.iv_com_head)
                {
                    HeadImgClick();
                }
                else if (view.Id == Resource.Id.com_name_layout
                    && company.IsUnionCompany && BL.RoleBL.GetInstance().IsAllianceAdmin(company.CompanyID))
                {
                    IntentUtil.RunToAddStringActivity(this, "修改机构名称",
                                   "机构名", ActivityRequestCode.RequestStringCode,
                                   false,
                                   company.CompanySName,
                                   "请输入机构名称",
                                   Android.Text.InputTypes.Null,
                                   "修改");
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), BasedComs.Droid.ToolTips.MessageType.Info);
            }
        }

        /// <summary>
        /// The popup is built once, then reused on later taps. Its width matches the root layout,
        /// its height is the root height minus the header, and it is offset by half the header
        /// width.
        /// </summary>
        private void moreBtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (morePopUtil == null)
                {
                    morePopUtil = new PopWindowUtil(this);
                    int offsetX = header.Width / 2;
                    int width = rootLayout.Width;
                    int Height = rootLayout.Height - this.header.Height;
                    morePopUtil.InitHalfPop(offsetX, width, Height, -2, Android.Widget.LayoutRules.AlignParentRight);
                    morePopUtil.SetHalfBgResId(Android.Resource.Color.Transparent);
                    DefaultMenuListAdapter defaultPopAdapter = new DefaultMenuListAdapter(this, GetDefaultMenuItemList());
                    morePopUtil.halfList.Adapter = defaultPopAdapter;
                    // Removing before adding guarantees a single subscription even if this block
                    // ever runs twice.
                    this.morePopUtil.halfList.ItemClick -= halfList_ItemClick;
                    this.morePopUtil.halfList.ItemClick += halfList_ItemClick;
                }
                morePopUtil.ShowHalfPopAsDropDown(header, 0, 0);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), BasedComs.Droid.ToolTips.MessageType.Info);
            }
        }
        /// <summary>
        /// Builds parallel lists of title resources and icons. popNames is kept in a field because
        /// halfList_ItemClick maps the clicked position back to a title id; for example, position 0
        /// maps to popItem_AddUnionCpy.
        /// </summary>
        private List<IDefaultMenuItem> GetDefaultMenuItemList()
        {
            popNames = new List<int>(1);
            List<int> icoIds = new List<int>(1);
            popNames.Add(Resource.String.popItem_AddUnionCpy);
            icoIds.Add(Resource.Drawable.addMemberInUI);
            List<DefaultMenuItem> popItem = DefaultMenuItem.CreateMenuItems(this, icoIds, popNames);
            return ExpandMethods.SubTypeToParentType<DefaultMenuItem, IDefaultMenuItem>(popItem);
        }

        private void halfList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // Invite flow. The first member company goes to the search screen as JSON,
                // together with the IDs of every company already shown in the list as the selected
                // list. The chosen company returns under RequestSearchSchoolCode.
                if (popNames[e.Position] == Resource.String.popItem_AddUnionCpy)
                {
                    //添加联谊机构
                    if (company.UnionCompanyList == null || company.UnionCompanyList.Any(t => true) == false)
                    {
                        throw new OperationException("原机构列表不能为空");
                    }
                    string currentCpyJson = BL.JsonHelper.GetJson(company.UnionCompanyList[0]);
                    //传一个选中列表
                    string selectedCpyListJson = "";
                    if (adapter.Count > 0)
                    {
                        List<long> selectedCpyIdList = adapter.GetDataList().Select(n => n.GetID()).ToList();
                        selectedCpyListJson = BL.JsonHelper.GetJson(selectedCpyIdList);
                    }
                    IntentUtil.RunToSearchSchoolActivity(this, ActivityRequestCode.RequestSearchSchoolCode, currentCpyJson,
                        selectedCpyListJson);
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), BasedComs.Droid.ToolTips.MessageType.Info);
            }
            finally
            {
                // The popup closes whether or not the search screen was opened.
                morePopUtil.halfPop.Dismiss();
            }
        }
        #region 退出联谊机构
        /// <summary>
        /// A tap on a member row offers removal only when the user administers either that company
        /// or the master company. Other taps do nothing after the position has been recorded.
        /// </summary>
        private void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                BL.IContact cpy = adapter.GetData(e.Position);
                clickPosition = e.Position;
                if (BL.RoleBL.GetInstance().IsAllianceAdmin(cpy.GetID()) == false
                    && BL.RoleBL.GetInstance().IsAllianceAdmin(masterCpy.CompanyID) == false)
                {
                    return;
                }
                if (unionListPopUtil == null)
                {
                    // The bottom sheet with its single option is created once. The handler reads
                    // the position saved in clickPosition rather than anything passed in.
                    unionListPopUtil = new BottomDialogUtil(this);
                    unionListPopAdapter = new ConnerTextAdapter(this, new string[] { "退出联谊机构" });
                    unionListPopUtil.List.Adapter = unionListPopAdapter;
                    this.unionListPopUtil.List.ItemClick += unionListPopUtil_ItemClick;
                }
                unionListPopUtil.ShowDialog();
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), BasedComs.Droid.ToolTips.MessageType.Info);
            }
        }

        private void unionListPopUtil_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // The option is matched by its text. When the chosen row is the master, the
                // warning gains a line saying that leaving dissolves the whole alliance.
                if ("退出联谊机构".Equals(unionListPopAdapter[e.Position]))
                {
                    string msg = "退出后相关机构所有人员也同时退出，确认退出联谊机构?";
                    if (masterCpy.CompanyID == adapter.GetData(this.clickPosition).GetID())
                    {
                        msg += "\n(当前选择的是联谊机构的发起机构，退出此联谊机构将导致解散此联谊机构)";
                    }
                    MyAltertDialogBuilder diaBuilder = new MyAltertDialogBuilder(this);
                    diaBuilder.ShowNoCancel("退出联谊机构", msg, () =>
                    {
                        ExitUnionCompany();
                    });
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), BasedComs.Droid.ToolTips.MessageType.Info);
            }
            finally
            {
                // The sheet is hidden even if building the confirmation failed.
                unionListPopUtil.HideDialog();
            }
        }
        /// <summary>
        /// Asks the server to remove the chosen row's company from this alliance. On success it
        /// refreshes the cached alliance data for this company, and for the removed company too
        /// when it differs. If the removed company was the master, the alliance is gone, so the
        /// screen closes; otherwise only that row is dropped from the list.
        /// </summary>
        private async void ExitUnionCompany()
        {
            // The progress dialog is created outside the try block so the finally block can always
            // hide it.
            MsgDialog waitDia = MsgDialog.Builder(this);
            try
            {
                waitDia.ShowProgress("正在退出联谊机构...");
                BL.IContact cpy = adapter.GetData(this.clickPosition);
                var apiRes = await BL.PBBL.GetInstance().DeleteUnionCompanyAsync(company.CompanyID, cpy.GetID());
                if (apiRes == null || apiRes.Ret != 0)
                {
                    throw new OperationException(apiRes.Message);
                }
                //刷新自己的联谊机构列表缓存
                await BL.UserBL.GetInstance().RefreshDataAfterAddRoleAsync(new List<BL.Role> { new BL.Role { CompanyID = this.company.CompanyID } });
                if (this.company.CompanyID != cpy.GetID())
                {
                    //刷新被踢出联谊机构的缓存列表
                    await BL.UserBL.GetInstance().RefreshDataAfterAddRoleAsync(new List<BL.Role> { new BL.Role { CompanyID = cpy.GetID() } });
                }
                if (masterCpy.CompanyID == cpy.GetID())
                {
                    this.Finish();
                }
                else
                {
                    this.adapter.RemoveItem(this.clickPosition);
                    this.adapter.NotifyDataSetChanged();
                }
                MsgToast.ShowToast(this, "已成功退出联谊机构!");
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), BasedComs.Droid.ToolTips.MessageType.Info);
            }
            finally
            {
                waitDia.Hide();
            }
        }


        #endregion
        #endregion

        #region 逻辑函数
        #region 处理头像--选择更新或是查看大图
        /// <summary>
        /// Picture changes are limited to alliance companies whose admin is the current user. For
        /// anyone else the tap has no effect.
        /// </summary>
        private void HeadImgClick()
        {
            if (this.company.IsUnionCompany && BL.RoleBL.GetInstance().IsAllianceAdmin(company.CompanyID))
            {
                if (headImgPopUtil == null)
                {
                    headImgPopUtil = new BottomDialogUtil(this);
                    headImgAdapter = new ConnerTextAdapter(this, new string[] { "拍照", "相册" });
                    headImgPopUtil.List.Adapter = headImgAdapter;
                    this.headImgPopUtil.List.ItemClick += HeadImgPopList_ItemClick;
                }
                headImgPopUtil.ShowDialog();
            }
        }

        private void HeadImgPopList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                switch (headImgAdapter[e.Position])
                {
                    case "拍照":
                        // The capture file is named after the current time, from year down to
                        // seconds, with a .jpg suffix. If it cannot be created, the camera is not
                        // launched.
                        cameraFile = IntentUtil.CreateUri(this, Util.CachePath, DateTime.Now.ToString("yyyyMMddHHmmss") + ".jpg");
                        if (cameraFile == null) { return; }
                        cameraUri = Android.Net.Uri.FromFile(cameraFile);
                        // Request codes in use: 100 for camera, 101 for album, and 102 for the
                        // crop that follows either of them.
                        IntentUtil.RunToTakePhoto(this, this.cameraUri, 100);
                        break;
                    case "相册":
                        IntentUtil.RunToAlbums(this, 101);
                        break;
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), BasedComs.Droid.ToolTips.MessageType.Info);
            }
            finally
            {
                headImgPopUtil.HideDialog();
            }
        }
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            try
            {
                // Cancelled or failed results are dropped after the base class has seen them.
                base.OnActivityResult(requestCode, resultCode, data);
                if (resultCode != Result.Ok) { return; }
                switch (requestCode)
                {
                    case ActivityRequestCode.RequestStringCode:
                        AlterCpyName(data);
                        break;
                    case 100:
                        // Camera result: the captured file is already at cameraUri, so it goes
                        // straight to cropping.
                        IntentUtil.CropIntent(this, 102, cameraUri, 1, 1, 60, 60);
                        break;

                    case 101:
                        // Album result: the picked image's URI replaces cameraUri so the crop step
                        // reads from it.
                        cameraUri = data.Data;
                        IntentUtil.CropIntent(this, 102, cameraUri, 1, 1, 60, 60);
                        break;
                    case 102:
                        if (data != null && data.Extras != null)
                        {
                            // The crop returns the bitmap in the "data" extra. The temporary
                            // camera file and URI are cleared before the upload starts.
                            Bitmap bitmap = (Bitmap)data.Extras.GetParcelable("data");
                            FileUtil.DeletFile(cameraFile);
                            cameraFile = null;
                            cameraUri = null;
                            UploadAvatar(bitmap);
                        }
                        break;
                    case ActivityRequestCode.RequestSearchSchoolCode:
                        if (data == null) { return; }
                        var resStr = data.GetStringExtra("JsonDataStrKey");
                        if (string.IsNullOrEmpty(resStr)) { return; }
                        // The search screen returns the chosen company as JSON under
                        // JsonDataStrKey. An empty result is ignored.
                        BL.Company selectCompany = BL.JsonHelper.ParseFromJson<BL.Company>(resStr);
                        AddAlliancePre(selectCompany);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors here, including the "no role" error from AddAlliancePre, are only logged
                // and never shown to the user.
                Util.LogException("联谊机构详情界面OnActivityResult错误：", ex);
            }
        }
        /// <summary>
        /// Chooses which administered company sends the invitation. If the user administers none of
        /// the alliance members, it throws. With one or more, the first entry in the list is used.
        /// </summary>
        private void AddAlliancePre(BL.Company selectCompany)
        {
            List<BL.Company> companys = BL.PBBL.GetInstance().GetAdminUnionCompany(this.company.UnionCompanyList, false);
            if (companys == null || companys.Count == 0)
            {
                throw new OperationException("机构角色获取失败");
            }
            if (companys != null && companys.Count == 1)
            {
                AddallianceProcess(companys[0], selectCompany);
            }
            if (companys != null && companys.Count > 1)
            {
                AddallianceProcess(companys[0], selectCompany);
            }
        }
        /// <summary>
        /// Sends an invitation from oldCompany for the single chosen company, with its ID wrapped
        /// in a JSON list, on behalf of this alliance. On success the company is added to the
        /// visible list straight away, while the message tells the user to wait for the other
        /// side's admin to approve.
        /// </summary>
        private async void AddallianceProcess(BL.Company oldCompany, BL.Company addCompany)
        {
            MsgDialog waitDia = MsgDialog.Builder(this);
            try
            {
                waitDia.ShowProgress("正在处理...");

                List<long> idList = new List<long>();
                idList.Add(addCompany.CompanyID);
                var apiRes = await BL.PBBL.GetInstance().AddUnionCompanyAsync(oldCompany.CompanyID, BL.JsonHelper.GetJson(idList), "", this.company.CompanyID);

                if (apiRes == null || apiRes.Ret != 0)
                {
                    throw new OperationException(apiRes.Msg);
                }
                MsgToast.Builder(this).ShowIconToast("邀请成功，请等待对方机构管理员通过验证。", BasedComs.Droid.ToolTips.MessageType.Succ);
                adapter.AddItem(addCompany);
                adapter.NotifyDataSetChanged();
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), BasedComs.Droid.ToolTips.MessageType.Info);
            }
            finally
            {
                waitDia.Hide();
            }
        }
        /// <summary>
        /// The upload runs on a new thread, so every UI change goes through RunActionOnUIThread. It
        /// works in two steps: first the bitmap is uploaded through the user service, then the
        /// returned thumbnail path is set as the company's head picture. The local model and the
        /// shown image change only after both calls succeed.
        /// </summary>
        private void UploadAvatar(Bitmap bitmap)
        {
            MsgDialog msgDialog = MsgDialog.Builder(this);
            msgDialog.ShowProgress("更新头像中...");
            new Thread(async () =>
            {
                try
                {
                    // A timestamp-named path in the cache folder is built and passed along with
                    // the compress wrapper around the cropped bitmap.
                    var img = PMEntityCreater.GetLocalImageContent(System.IO.Path.Combine(Util.CachePath, DateTime.Now.ToString("yyyyMMddHHmmss") + ".jpg"));
                    var apiRes = await BL.UserBL.GetInstance().UploadAvatar(img, new BitmapCompressProcess(bitmap));
                    if (apiRes == null || apiRes.Ret != 0)
                    {
                        throw new OperationException("上传头像失败:" + apiRes.Message);
                    }
                    // If the upload returns no thumbnail path, the company picture is left
                    // unchanged and no error is shown. The dialog still closes.
                    if (apiRes.Data != null && string.IsNullOrEmpty(apiRes.Data.ThumbImg) == false)
                    {
                        var apiRes2 = await BL.PBBL.GetInstance().SetCompanyHeadPicAsync(this.company.CompanyID, apiRes.Data.ThumbImg);
                        if (apiRes2 == null || apiRes2.Ret != 0)
                        {
                            throw new OperationException(apiRes2 == null ? apiRes.Message : apiRes2.Message);
                        }
                        this.company.HeadPic = apiRes.Data.ThumbImg;
                        AppUtil.RunActionOnUIThread(this, () => { this.headImg.SetImageBitmap(bitmap); });
                    }
                }
                catch (Exception ex)
                {
                    AppUtil.RunActionOnUIThread(this, () =>
                    {
                        MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), BasedComs.Droid.ToolTips.MessageType.Info);
                    });
                }
                finally
                {
                    // Hiding in finally closes the progress dialog on every path, including
                    // failures.
                    AppUtil.RunActionOnUIThread(this, () => { msgDialog.Hide(); });
                }
            }).Start();
        }
        /// <summary>
        /// 修改机构名
        /// </summary>
        private async void AlterCpyName(Intent data)
        {
            MsgDialog msgDialog = MsgDialog.Builder(this);
            try
            {
                // Runs only when the text screen returned its value under StringExtraReturnKey.
                // The label and the model are updated only after the server accepts the new name.
                if (data != null && data.Extras.ContainsKey("StringExtraReturnKey"))
                {
                    msgDialog.ShowProgress("正在修改机构名...");
                    string s = data.GetStringExtra("StringExtraReturnKey");

                    BL.APIResult apiRes = await BL.PBBL.GetInstance().SetCompanyNameAsync(company.GetID(), s);
                    if (apiRes == null || apiRes.Ret != 0)
                    {
                        throw new OperationException(apiRes.Message);
                    }
                    jgmText.Text = s;
                    company.CompanySName = s;
                    MsgToast.ShowToast(this, "修改成功");
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, failures here show a plain toast with the raw
                // exception message.
                MsgToast.ShowToast(this, "修改机构名错误：" + ex.Message);
            }
            finally
            {
                msgDialog.Hide();
            }
        }
        #endregion
        #endregion
        #region 生命周期
        /// <summary>
        /// Every close of this screen, including the one after removing the master, plays the
        /// open_enter/open_exit transition.
        /// </summary>
        public override void Finish()
        {
            base.Finish();
            OverridePendingTransition(Resource.Animation.open_enter, Resource.Animation.open_exit);
        }
        #endregion
    }
}
