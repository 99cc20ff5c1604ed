using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using BasedComs.Droid.ToolTips;
using JG.AppCore;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    /// <summary>
    /// 私信：与一个用户（或订阅号、群）的私信列表与发送：文字与表情、"+"面板（图片、拍照、视频）、按住说话，订阅号的菜单
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class PMActivity : BaseProtectedActivity, DropDownListView.IDropDownListViewListener, PMEmojCreator.IEmojiClickListener, PMBottomCreator.IOnMenuItemClick
    {
        private const int MulImgSelectorRequestCode = 11401;
        private const int CameraRequestCode = 11402;
        private const int ContactDetailRequestCode = 11403;
        private const int MaxImageCount = 9;
        private const string EmojTag = "EmojTag";
        private const string BottomTag = "BottomTag";
        private const string SlideToCancel = "手指上滑，取消发送";

        /// <summary>
        /// 正在显示的私信界面，没有时为null
        /// </summary>
        public static PMActivity Instance { get; private set; }

        private PMSession pmSession;
        private MP mp;
        private PMListAdapter adapter;
        private DropDownListView pmList;
        private EditText inputEdit;
        private TextView titleText;
        private Button voiceBtn;
        private Button keybordBtn;
        private Button msgVoice;
        private FrameLayout explicitView;
        private GridView mpMenuGrid;
        private PM_MPAdapter mpAdapter;
        private MPPopUtil mpPopUtil;
        private PMEmojCreator emojiCreator;
        private PMBottomCreator bottomCreator;
        private PMVoiceRecordUtil voiceRecordUtil;
        private MediaRecorderUtil recorder;
        private Java.IO.File voiceFile;
        private DateTime voiceStartTime;
        private bool voiceCancel;
        private Android.Net.Uri cameraUri;
        private BottomDialogUtil bottomPopUtil;
        private ConnerTextAdapter connerAdapter;
        private PM longClickPM;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.PMActivityLayout);
            Instance = this;

            titleText = FindViewById<TextView>(Resource.Id.headerTitle);
            pmList = FindViewById<DropDownListView>(Resource.Id.pmList);
            inputEdit = FindViewById<EditText>(Resource.Id.inputEdit);
            voiceBtn = FindViewById<Button>(Resource.Id.voiceBtn);
            keybordBtn = FindViewById<Button>(Resource.Id.keybordBtn);
            msgVoice = FindViewById<Button>(Resource.Id.msgVoice);
            explicitView = FindViewById<FrameLayout>(Resource.Id.explicitView);
            mpMenuGrid = FindViewById<GridView>(Resource.Id.bottomGridView);
            FindViewById<Button>(Resource.Id.sendBtn).Click += SendBtn_Click;
            FindViewById<Button>(Resource.Id.msgEmoj).Click += (sender, e) => ToggleBottomView(EmojTag);
            FindViewById<Button>(Resource.Id.addPanelBtn).Click += (sender, e) => ToggleBottomView(BottomTag);
            FindViewById<ImageButton>(Resource.Id.pmMoreBtn).Click += PmMoreBtn_Click;
            voiceBtn.Click += (sender, e) => SwitchVoice(true);
            keybordBtn.Click += (sender, e) => SwitchVoice(false);
            msgVoice.Touch += MsgVoice_Touch;
            mpMenuGrid.ItemClick += (sender, e) => MPMenuClick(mpAdapter[e.Position]);

            adapter = new PMListAdapter(this, new List<PM>());
            pmList.Adapter = adapter;
            pmList.SetDropDownListViewListener(this);
            var listListener = new PMListListener(pmList, this);
            pmList.SetDropDownListSizeChanged(listListener);
            pmList.SetDropDownListInterceptTouchListener(listListener);
            PMBL.GetInstance().OnPMChanged += PMActivity_OnPMChanged;
            PMSendQueue.GetInstance().SetCompressProcess(new AppFileCompressProcess(this));
            PMSendQueue.GetInstance().OnSending += adapter.PMListAdapter_OnSending;
            PMSendQueue.GetInstance().OnSuccessed += adapter.PMListAdapter_OnSuccessed;
            PMSendQueue.GetInstance().OnFailed += adapter.PMListAdapter_OnFailed;
            InitSessionAsync();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            PMBL.GetInstance().OnPMChanged -= PMActivity_OnPMChanged;
            PMSendQueue.GetInstance().OnSending -= adapter.PMListAdapter_OnSending;
            PMSendQueue.GetInstance().OnSuccessed -= adapter.PMListAdapter_OnSuccessed;
            PMSendQueue.GetInstance().OnFailed -= adapter.PMListAdapter_OnFailed;
            UnReadCountBL.SetCurrOperationSD(0, 0);
            if (Instance == this) Instance = null;
            if (pmSession == null) return;
            //未发出的文字留作草稿
            if (string.IsNullOrEmpty(inputEdit.Text.Trim()))
                PBBL.GetInstance().DeletePMFromDraft(pmSession.PMSID);
            else
                PBBL.GetInstance().SavePMToDraft(pmSession.PMSID, inputEdit.Text);
        }

        public long GetPMSID()
        {
            return pmSession == null ? 0 : pmSession.PMSID;
        }

        private async void InitSessionAsync()
        {
            try
            {
                long pmsID = Intent.GetLongExtra(KeyString.PMSDIDKey, 0);
                if (pmsID > 0)
                {
                    pmSession = await PMBL.GetInstance().GetPMSessionByPMSIDLocalAsync(pmsID, PMSType.PrivateChat);
                }
                else
                {
                    pmSession = await PMBL.GetInstance().GetPMSessionByUserIDLocalAsync(Intent.GetLongExtra(KeyString.UserIdKey, 0), Intent.GetLongExtra(KeyString.PMSceneID, 0));
                }
                titleText.Text = Intent.GetStringExtra("TitleKey") ?? pmSession.PMSName;
                inputEdit.Text = Intent.GetStringExtra(KeyString.PMMsg) ?? PBBL.GetInstance().GetPMFromDraft(pmSession.PMSID) ?? "";
                UnReadCountBL.SetCurrOperationSD(0, pmSession.PMSID);
                UnReadCountBL.GetInstance().ClearSDUnReadCount(0, pmSession.PMSID);
                await RefreshListAsync();
                if (pmSession.PMSType == PMSType.MPAccount)
                {
                    await InitMPMenuAsync();
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        private async System.Threading.Tasks.Task RefreshListAsync()
        {
            var list = await PMBL.GetInstance().GetPMListLocalAsync(pmSession.PMSID, null, pmSession.PMSType, false);
            adapter.ChangeList(list);
            adapter.NotifyDataSetChanged();
            pmList.SetSelection(adapter.Count);
        }

        private void PMActivity_OnPMChanged(object sender, PMChangedEventArgs e)
        {
            if (pmSession == null || e == null || e.PMSID != pmSession.PMSID) return;
            RunOnUiThread(async () =>
            {
                try
                {
                    await RefreshListAsync();
                }
                catch (Exception ex)
                {
                    MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
                }
            });
        }

        private void SendBtn_Click(object sender, EventArgs e)
        {
            string text = inputEdit.Text;
            if (pmSession == null || string.IsNullOrEmpty(text.Trim())) return;
            inputEdit.Text = "";
            SendPM(ContentType.Text, PMEntityCreater.GetTextContent(text));
        }

        /// <summary>
        /// 新私信进入发送队列：先存本地显示，再发到服务器
        /// </summary>
        private void SendPM(ContentType type, BaseContent content)
        {
            try
            {
                PMSendQueue.GetInstance().EnqueuePMTask(PMBL.GetInstance().CreateNewPM(pmSession.PMSID, type, content));
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        #region 下拉加载更早的私信
        public async void OnRefresh()
        {
            try
            {
                if (pmSession != null)
                {
                    adapter.AddHistoryList(await PMBL.GetInstance().GetPMListLocalAsync(pmSession.PMSID, adapter.GetMinPm(), pmSession.PMSType, false));
                    adapter.NotifyDataSetChanged();
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
            finally
            {
                pmList.OnRefreshComplete();
            }
        }

        public void OnLoadMore()
        {
        }
        #endregion

        #region 底部面板：表情与"+"
        private void ToggleBottomView(string tag)
        {
            CommonUtils.CloseKeyboard(this);
            if (explicitView.Visibility == ViewStates.Visible && tag.Equals(explicitView.Tag?.ToString()))
            {
                explicitView.Visibility = ViewStates.Gone;
                return;
            }
            explicitView.RemoveAllViews();
            explicitView.AddView(tag == EmojTag ? GetEmojiCreator().GetView() : GetBottomCreator().GetBottomView());
            explicitView.Tag = new Java.Lang.String(tag);
            explicitView.Visibility = ViewStates.Visible;
            SwitchVoice(false);
        }

        private PMEmojCreator GetEmojiCreator()
        {
            if (emojiCreator == null)
            {
                emojiCreator = new PMEmojCreator(this, this);
                emojiCreator.Init();
            }
            return emojiCreator;
        }

        private PMBottomCreator GetBottomCreator()
        {
            if (bottomCreator == null)
            {
                bottomCreator = new PMBottomCreator(this);
                bottomCreator.InitMenu(new[] { "图片", "拍照", "视频" },
                    new[] { Resource.Drawable.pm_bottom_pic_selector, Resource.Drawable.pm_bottom_camer_selector, Resource.Drawable.pm_bottom_video_selector }, this);
            }
            return bottomCreator;
        }

        public void OnEmojiClick(Emoji emoji)
        {
            int index = inputEdit.SelectionStart;
            inputEdit.EditableText.Insert(index, new MyCharSequence(emoji.value));
            inputEdit.TextFormatted = EmojiTools.TransEmoji(this, inputEdit.Text);
            inputEdit.SetSelection(index + emoji.value.Length);
        }

        public void OnDeleClick()
        {
            int index = inputEdit.SelectionStart;
            int len = inputEdit.Text.Length;
            if (index <= 0) return;
            inputEdit.TextFormatted = EmojiTools.DelEmoji(this, inputEdit.Text, index);
            inputEdit.SetSelection(Math.Min(Math.Max(index - (len - inputEdit.Text.Length), 0), inputEdit.Text.Length));
        }

        public void OnBottomMenuClick(DefaultMenuItem item)
        {
            if (pmSession == null) return;
            if (item.IconId == Resource.Drawable.pm_bottom_pic_selector)
            {
                MISBL.GetInstance().Clear();
                IntentUtil.RunToMulImgSelectActivity(this, MulImgSelectorRequestCode, MaxImageCount);
            }
            else if (item.IconId == Resource.Drawable.pm_bottom_camer_selector)
            {
                var cameraFile = IntentUtil.CreateUri(this, System.IO.Path.Combine(Android.OS.Environment.ExternalStorageDirectory + "", Android.OS.Environment.DirectoryDcim, "SELVADEX/"), DateTime.Now.ToString("yyyyMMddHHmmss") + ".jpg");
                if (cameraFile == null) return;
                cameraUri = Android.Net.Uri.FromFile(cameraFile);
                IntentUtil.RunToTakePhoto(this, cameraUri, CameraRequestCode);
            }
            else
            {
                new PMVideoRecord(this, pmSession.PMSID).ShowDialog();
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (requestCode == ContactDetailRequestCode && data != null && data.GetBooleanExtra("needFinish", false))
            {
                Finish();
                return;
            }
            if (resultCode != Result.Ok || pmSession == null) return;
            if (requestCode == MulImgSelectorRequestCode)
            {
                var paths = MISBL.GetInstance().SelectedListItems.Select(n => n.Path).ToList();
                MISBL.GetInstance().Clear();
                paths.ForEach(SendImage);
            }
            else if (requestCode == CameraRequestCode)
            {
                SendImage(CommonUtils.GetPath(this, cameraUri));
            }
        }

        /// <summary>
        /// 图片先上传为附件，再以私信发出
        /// </summary>
        private async void SendImage(string path)
        {
            try
            {
                var result = await AttachmentUtil.SendImageAttach(this, path);
                if (result.Ret != 0) throw new OperationException(result.Msg);
                var content = PMEntityCreater.GetLocalImageContent(path);
                content.ThumbImg = result.Data.AttachmentUrl;
                SendPM(ContentType.Image, content);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }
        #endregion

        #region 按住说话
        private void SwitchVoice(bool voice)
        {
            voiceBtn.Visibility = voice ? ViewStates.Gone : ViewStates.Visible;
            keybordBtn.Visibility = voice ? ViewStates.Visible : ViewStates.Gone;
            msgVoice.Visibility = voice ? ViewStates.Visible : ViewStates.Gone;
            inputEdit.Visibility = voice ? ViewStates.Gone : ViewStates.Visible;
            if (voice)
            {
                explicitView.Visibility = ViewStates.Gone;
                CommonUtils.CloseKeyboard(this);
            }
        }

        private void MsgVoice_Touch(object sender, View.TouchEventArgs e)
        {
            try
            {
                switch (e.Event.Action)
                {
                    case MotionEventActions.Down:
                        recorder = recorder ?? new MediaRecorderUtil();
                        voiceFile = recorder.BeginRecordAudio();
                        voiceStartTime = DateTime.Now;
                        voiceCancel = false;
                        voiceRecordUtil = voiceRecordUtil ?? new PMVoiceRecordUtil(this);
                        voiceRecordUtil.CreateTipDialog();
                        voiceRecordUtil.SetTipText(SlideToCancel, Color.White);
                        voiceRecordUtil.ShowTipDialog();
                        msgVoice.Text = "松开 结束";
                        break;
                    case MotionEventActions.Move:
                        voiceCancel = e.Event.GetY() < 0;
                        voiceRecordUtil.SetTipText(voiceCancel ? "松开手指，取消发送" : SlideToCancel, voiceCancel ? Color.Red : Color.White);
                        break;
                    case MotionEventActions.Up:
                    case MotionEventActions.Cancel:
                        StopVoice();
                        break;
                }
                e.Handled = true;
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        /// <summary>
        /// 松开：不足1秒或上滑取消的不发，否则语音先上传为附件，再以私信发出
        /// </summary>
        private async void StopVoice()
        {
            try
            {
                recorder.StopReord();
                voiceRecordUtil.DissTipDialog();
                msgVoice.Text = "按住 说话";
                int length = (int)(DateTime.Now - voiceStartTime).TotalSeconds;
                if (voiceCancel || length < 1)
                {
                    FileUtil.DeletFile(voiceFile);
                    if (!voiceCancel) MsgToast.ShowToast(this, "说话时间太短", ToastLength.Short);
                    return;
                }
                var result = await AttachmentUtil.SendVoiceAttach(this, voiceFile.AbsolutePath);
                if (result.Ret != 0) throw new OperationException(result.Msg);
                var content = PMEntityCreater.GetLocalVoiceContent(voiceFile.AbsolutePath, length);
                content.DataUrl = result.Data.AttachmentUrl;
                SendPM(ContentType.Voice, content);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }
        #endregion

        #region 订阅号菜单
        private async System.Threading.Tasks.Task InitMPMenuAsync()
        {
            mp = MPBL.GetInstance().GetMPByPMSIDLocal(pmSession.PMSID);
            if (mp == null) return;
            if (!MPBL.GetInstance().GetMPApiMenuListLocal(mp.MPAccountID).Any())
            {
                await MPBL.GetInstance().GetMPApiMenuAsync(mp.MPAccountID);
            }
            var menus = MPBL.GetInstance().GetMPApiMenuListByParentMenuIDLocal(mp.MPAccountID, 0);
            mpAdapter = new PM_MPAdapter(this, menus);
            mpMenuGrid.Adapter = mpAdapter;
            mpMenuGrid.SetNumColumns(Math.Max(1, menus.Count));
            mpMenuGrid.Visibility = menus.Any() ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// 有子菜单的弹出子菜单；链接打开内置浏览器，消息与开发者菜单取回订阅号的回复
        /// </summary>
        private async void MPMenuClick(MPApiMenu menu)
        {
            try
            {
                var subMenus = MPBL.GetInstance().GetMPApiMenuListByParentMenuIDLocal(mp.MPAccountID, menu.MPApiMenuID);
                if (subMenus.Any())
                {
                    ShowMPSubMenu(menu, subMenus);
                    return;
                }
                if (mpPopUtil != null) mpPopUtil.Popup.Dismiss();
                APITResult<PM> result = null;
                switch (menu.MenuType)
                {
                    case MPMenuType.PM:
                        result = await MPBL.GetInstance().GetMenuPMDataAsync(mp.MPAccountID, menu.MPApiMenuID);
                        break;
                    case MPMenuType.DevApi:
                        result = await MPBL.GetInstance().GetDeveloperDataAsync(mp.MPAccountID, menu.MenuKey);
                        break;
                    default:
                        IntentUtil.RunToInnerBrowser(this, MPBL.GetInstance().GetUrlFromMPApiMenu(menu));
                        break;
                }
                if (result != null && result.Ret != 0) throw new OperationException(result.Msg);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        private void ShowMPSubMenu(MPApiMenu menu, List<MPApiMenu> subMenus)
        {
            mpPopUtil = new MPPopUtil(this);
            mpPopUtil.InitHalfPop(menu.MenuName);
            var subAdapter = new PM_MPAdapter(this, subMenus);
            mpPopUtil.PopListView.Adapter = subAdapter;
            mpPopUtil.PopListView.ItemClick += (sender, e) => MPMenuClick(subAdapter[e.Position]);
            mpPopUtil.ShowHalfPopAsDropDown(mpMenuGrid);
        }
        #endregion

        /// <summary>
        /// 对方（或订阅号）的资料
        /// </summary>
        private void PmMoreBtn_Click(object sender, EventArgs e)
        {
            var other = pmSession == null || pmSession.PMSType == PMSType.GroupChat ? null
                : pmSession.PMSMemberList.FirstOrDefault(n => n.UserID != AppData.Main.CurrUser.UserID);
            if (other != null)
            {
                IntentUtil.RunToContactDetailFromPmActivity(this, ContactDetailRequestCode, other.UserID);
            }
        }

        /// <summary>
        /// 长按一条私信：复制、删除
        /// </summary>
        public void ListViewLongClick(PM pm)
        {
            longClickPM = pm;
            bottomPopUtil = new BottomDialogUtil(this);
            bottomPopUtil.List.ItemClick += List_ItemClick;
            connerAdapter = new ConnerTextAdapter(this, new List<string>() { "复制", "删除" });
            bottomPopUtil.List.Adapter = connerAdapter;
            bottomPopUtil.ShowDialog();
        }

        private void List_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                switch (connerAdapter[e.Position])
                {
                    case "复制":
                        PMUtil.CopyText(this, longClickPM.PMContent.Desc);
                        break;
                    case "删除":
                        PMBL.GetInstance().DeletePMLocal(longClickPM);
                        adapter.DelPM(longClickPM.Guid);
                        break;
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
            finally
            {
                bottomPopUtil.HideDialog();
                bottomPopUtil = null;
                connerAdapter = null;
            }
        }
    }
}
