using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using BasedComs.Droid.ToolTips;
using JG.AppCore;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    /// <summary>
    /// 私信：与一个用户（或订阅号、会话目录）的私信列表与发送
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class PMActivity : BaseProtectedActivity
    {
        /// <summary>
        /// 正在显示的私信界面，没有时为null
        /// </summary>
        public static PMActivity Instance { get; private set; }

        private PMSession pmSession;
        private PMListAdapter adapter;
        private ListView pmList;
        private EditText inputEdit;
        private TextView titleText;
        private BottomDialogUtil bottomPopUtil;
        private ConnerTextAdapter connerAdapter;
        private PM longClickPM;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.PMActivityLayout);
            Instance = this;

            titleText = FindViewById<TextView>(Resource.Id.headerTitle);
            pmList = FindViewById<ListView>(Resource.Id.pmList);
            inputEdit = FindViewById<EditText>(Resource.Id.inputEdit);
            inputEdit.Text = Intent.GetStringExtra(KeyString.PMMsg) ?? "";
            FindViewById<Button>(Resource.Id.sendBtn).Click += SendBtn_Click;

            adapter = new PMListAdapter(this, new List<PM>());
            pmList.Adapter = adapter;
            PMBL.GetInstance().OnPMChanged += PMActivity_OnPMChanged;
            InitSessionAsync();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            PMBL.GetInstance().OnPMChanged -= PMActivity_OnPMChanged;
            UnReadCountBL.SetCurrOperationSD(0, 0);
            if (Instance == this) Instance = null;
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
                UnReadCountBL.SetCurrOperationSD(0, pmSession.PMSID);
                await RefreshListAsync();
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        private async System.Threading.Tasks.Task RefreshListAsync()
        {
            var list = await PMBL.GetInstance().GetPMListLocalAsync(pmSession.PMSID, null, pmSession.PMSType);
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

        private async void SendBtn_Click(object sender, EventArgs e)
        {
            try
            {
                string text = inputEdit.Text;
                if (pmSession == null || string.IsNullOrEmpty(text.Trim())) return;
                var pm = PMBL.GetInstance().CreateNewPM(pmSession.PMSID, ContentType.Text, new TextContent() { Desc = text });
                pm.SendState = SendState.Sending;
                inputEdit.Text = "";
                adapter.AddItem(pm);
                adapter.NotifyDataSetChanged();
                pmList.SetSelection(adapter.Count);
                await PMBL.GetInstance().SendPMWithAttachment(pm, null, true);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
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
