/*
 * Lets the user pick a province, then a city, then a district, and returns the pick to the caller.
 * UpdateList fetches each level's list from the server, stores it in the matching field and posts
 * an OKWhat message. HandleResult then shows the names and sets curDepth and the title. An item
 * click goes one level deeper or, at district level, finishes with the ID and the assembled name;
 * back steps up a level using the cached lists. With IsGetAreaAuto set, the activity opens
 * straight on the districts of a given region, and TV_other restarts from the province list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.OS;
using SELVADEX.BL;
using JG.AppCore;

namespace SELVADEX.APP
{
    [Activity(Label = "My Activity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class SelectRegionActivity : BaseActivity
    {
        /// <summary>
        /// Request code a caller can pass when it starts this activity for a result.
        /// </summary>
        public const int RegionRequestCode = 11105;
        public const string RegionIDKey = ActivityDataKey.RegionIDKey;
        public const string RegionNameKey = ActivityDataKey.RegionNameKey;

        /// <summary>
        /// Message What codes: OKWhat carries the RegionType as an int in Obj, and FailedWhat
        /// carries the error text.
        /// </summary>
        private const int OKWhat = 1;
        private const int FailedWhat = 2;

        private HomeButton homeBtn;//返回按钮
        private TextView titleText;//标题
        private TextView TV_other;
        private ListView list;

        private SingleTextAdapter adapter;
        List<string> adapterDataList = new List<string>();

        private ProgressBar loading;

        private List<Region> shengRegionList;
        private List<Region> shiRegionList;
        private List<Region> quRegionList;
        /// <summary>
        /// One title per level: title1 is fixed, while title2 and title3 hold the picked province
        /// and city names and also build the returned name.
        /// </summary>
        private string title1;
        private string title2;
        private string title3;
        /// <summary>
        /// Name passed in by the caller; it is put in front of the district name in auto mode.
        /// </summary>
        string ReginName = "";
        private enum RegionType
        {
            ///省
            Sheng = 1,
            ///市
            Shi = 2,
            ///区
            Qu = 3,
        }

        /// <summary>
        /// The level now shown, as a RegionType int; it starts from the RegionType intent extra and
        /// is then set by HandleResult.
        /// </summary>
        private int curDepth;



        private Handler handler;

        /// <summary>
        /// 1 when the activity opens on a given region's districts; 0 for the full province, city
        /// and district walk.
        /// </summary>
        int IsGetAreaAuto;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Any setup failure shows a dialog whose only button closes the activity.
            try
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.select_region);
                FindViews();

                InitData();
            }
            catch (Exception)
            {
                (new BasedComs.Droid.ToolTips.MyAltertDialogBuilder(this)).ShowNoCancel("初始化错误!", this.Finish, false);
            }
        }





        private void FindViews()
        {
            this.homeBtn = FindViewById<HomeButton>(Resource.Id.selectRegion_homeBtn);
            homeBtn.Click += homeBtn_Click;

            titleText = FindViewById<TextView>(Resource.Id.selectRegion_txt);
            TV_other = FindViewById<TextView>(Resource.Id.TV_other);
            // Shown only in some states; tapping it restarts from the province list.
            TV_other.Click += ChoseFromBegin;//其他
            title1 = "所在地";
            titleText.Text = title1;

            this.list = FindViewById<ListView>(Resource.Id.selectRegion_list);

            this.loading = FindViewById<ProgressBar>(Resource.Id.selectServer_loading);
        }

        private void ChoseFromBegin(object sender, EventArgs e)
        {
            // Leaving auto mode makes back at district level step up to cities instead of closing,
            // and makes the result name use title2 and title3.
            this.IsGetAreaAuto = 0;
            this.TV_other.Visibility = ViewStates.Gone;
            UpdateList(0, RegionType.Sheng);
        }

        private void InitData()
        {
            this.adapter = new SingleTextAdapter(this, this.adapterDataList, Resource.Layout.select_region_item, Resource.Id.tv_title, false);
            list.Adapter = adapter;
            list.ItemClick += list_ItemClick;
            // UpdateList results come back through this handler, so list and title changes run on
            // the thread that created it here.
            this.handler = new Handler(HandleResult);

            IsGetAreaAuto = this.Intent.GetIntExtra("IsGetAreaAuto", 0);
            // Read as a short; without the extra, the depth starts at 0, which BackEvent treats as
            // a reason to close.
            curDepth = this.Intent.GetShortExtra("RegionType", (short)0);
            ReginName = this.Intent.GetStringExtra("ReginName");
            long regionId = this.Intent.GetLongExtra("regionId", 0);

            if (IsGetAreaAuto == 0)
            {
                UpdateList(0, RegionType.Sheng);
            }
            else
            {
                // In auto mode, fetch the districts under the given region directly and skip the
                // province and city levels.
                UpdateList(regionId, RegionType.Qu);
                TV_other.Visibility = ViewStates.Visible;
            }

        }

        private void HandleResult(Message msg)
        {
            try
            {
                // Hidden for every message, success or failure.
                loading.Visibility = ViewStates.Gone;

                switch (msg.What)
                {
                    case OKWhat:
                        // The RegionType posted by UpdateList or BackEvent; the matching cached
                        // list supplies the names.
                        int type = (int)msg.Obj;
                        switch (type)
                        {
                            case (int)RegionType.Sheng:
                                adapter.ChangeSourceData(this.shengRegionList.Select(n => n.RegionName).ToList());
                                curDepth = (int)RegionType.Sheng;
                                titleText.Text = title1;
                                break;

                            case (int)RegionType.Shi:
                                adapter.ChangeSourceData(this.shiRegionList.Select(n => n.RegionName).ToList());
                                curDepth = (int)RegionType.Shi;
                                titleText.Text = title2;
                                // From city level on, offer the restart from provinces.
                                TV_other.Visibility = ViewStates.Visible;
                                break;

                            case (int)RegionType.Qu:
                                adapter.ChangeSourceData(this.quRegionList.Select(n => n.RegionName).ToList());
                                curDepth = (int)RegionType.Qu;
                                TV_other.Visibility = ViewStates.Visible;
                                // In auto mode no city was picked, so title3 can be empty and the
                                // generic title is shown instead.
                                if (string.IsNullOrEmpty(title3))
                                {
                                    titleText.Text = "所在地";
                                }
                                else {
                                    titleText.Text = title3;
                                }
                                break;

                            default:
                                break;
                        }
                        break;

                    // The server reported a failure: Obj holds its message, which is shown in a
                    // dialog.
                    case FailedWhat:
                        //显示错误信息
                        new BasedComs.Droid.ToolTips.MyAltertDialogBuilder(this).ShowNoCancel((string)msg.Obj, true);
                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), BasedComs.Droid.ToolTips.MessageType.Info);
            }
        }

        private void homeBtn_Click(object sender, EventArgs e)
        {
            this.BackEvent();//回退一级
        }

        //回退一级
        private bool BackEvent()
        {
            try
            {
                // Disabled for 300 ms to absorb repeated taps while a step back runs.
                homeBtn.Enabled = false;

                switch (curDepth)
                {
                    // At province level, or at any unknown depth, back closes with Canceled.
                    case (int)RegionType.Sheng:
                        SetResult(Android.App.Result.Canceled);
                        this.Finish();
                        break;
                    case (int)RegionType.Shi:
                        // Drop the city list and show the cached provinces again without a new
                        // fetch.
                        this.shiRegionList = null;
                        Message msg = Message.Obtain(null, OKWhat, (int)RegionType.Sheng);
                        handler.SendMessage(msg);
                        break;
                    case (int)RegionType.Qu:
                        // In auto mode the districts are the first level, so back closes instead
                        // of going up.
                        if (IsGetAreaAuto == 1)
                        {
                            this.SetResult(Android.App.Result.Canceled);
                            Finish();
                            break;
                        }
                        // Show the cached cities again; title2 still holds the province name, so
                        // that title is restored.
                        this.quRegionList = null;
                        Message msg2 = Message.Obtain(null, OKWhat, (int)RegionType.Shi);
                        handler.SendMessage(msg2);
                        break;
                    default:
                        SetResult(Android.App.Result.Canceled);
                        this.Finish();
                        break;
                }
            }
            catch (Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), BasedComs.Droid.ToolTips.MessageType.Info);
            }
            finally
            {
                // This runs even after an exception, so the button is still re-enabled.
                handler.PostDelayed(() => { homeBtn.Enabled = true; }, 300);
            }
            return true;
        }

        public override bool OnKeyDown(Android.Views.Keycode keyCode, Android.Views.KeyEvent e)
        {
            try
            {
                // BackEvent consumes the back key-down and returns true, so the base never
                // finishes the activity for it.
                if (e.Action == Android.Views.KeyEventActions.Down && keyCode == Android.Views.Keycode.Back)
                {
                    return BackEvent();
                }
                return base.OnKeyDown(keyCode, e);
            }
            catch (Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), BasedComs.Droid.ToolTips.MessageType.Info);
                return false;
            }
        }

        //从服务器端获取数据
        private async void UpdateList(long regionId, RegionType type)
        {
            try
            {
                // Stays shown until HandleResult runs, or is hidden in the catch below.
                this.loading.Visibility = ViewStates.Visible;

                //检测网络状态
                if (!CommonUtils.PhoneIsOnLine(this)) { throw new JG.AppCore.OperationException("当前无网络连接!"); }

                // Called with 0 for provinces and with the parent's ID for cities and districts.
                APITResult<List<Region>> result = await PBBL.GetInstance().GetRegionListAsync(regionId);
                // A Ret of 0 is success; anything else posts the server message as FailedWhat.
                if(result.Ret == 0)
                {
                    // Each level's result goes in its own field so that back can show it again
                    // without fetching.
                    if (type == RegionType.Sheng)
                    {
                        this.shengRegionList = result.Data;
                    }
                    else if (type == RegionType.Shi)
                    {
                        this.shiRegionList = result.Data;
                    }
                    else
                    {
                        this.quRegionList = result.Data;
                    }

                    // The UI update goes through the handler, the same path BackEvent uses.
                    Message msg = Message.Obtain(null, OKWhat, (int)type);
                    handler.SendMessage(msg);
                    return;
                }

                Message msg2 = Message.Obtain(null, FailedWhat, result.Message);
                handler.SendMessage(msg2);
            }
            catch (Exception ex)
            {
                // Skip the toast if the activity is already closing.
                if (!this.IsFinishing)
                {
                    BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), BasedComs.Droid.ToolTips.MessageType.Info);
                    this.loading.Visibility = ViewStates.Invisible;
                }
            }
        }

        private void list_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // Name of the clicked row; the region is then found by name in the current level's
                // list, so the first region with that name wins.
                string selShengName = adapter[e.Position];
                switch (curDepth)
                {
                    case (int)RegionType.Sheng:
                        {
                            // Province name, kept for the city title and the returned name.
                            title2 = selShengName;
                            Region item = this.shengRegionList.Find(n => n.RegionName == selShengName);
                            UpdateList(item.RegionID, RegionType.Shi);
                        }
                        break;
                    case (int)RegionType.Shi:
                        {
                            // City name, kept for the district title and the returned name.
                            title3 = selShengName;
                            Region item = this.shiRegionList.Find(n => n.RegionName == selShengName);
                            UpdateList(item.RegionID, RegionType.Qu);
                        }
                        break;
                    case (int)RegionType.Qu:
                        {
                            //返回选定的区
                            Region item = this.quRegionList.Find(n => n.RegionName == selShengName);
                            string title = "";
                            // For example, in auto mode with ReginName "A" and district "C" the
                            // name is "A C"; otherwise province "A", city "B" and district "C"
                            // give "A B C".
                            if (IsGetAreaAuto == 1)
                            {
                                title = this.ReginName + " " + item.RegionName;
                            }
                            else
                            {
                                title = string.Format("{0} {1} {2}", this.title2, this.title3, item.RegionName);
                            }
                            Intent rIntent = new Intent();
                            // The ID goes back as a long extra and the name as a string.
                            rIntent.PutExtra("RegionIDKey", item.RegionID);
                            rIntent.PutExtra("RegionNameKey", title);

                            this.SetResult(Result.Ok, rIntent);
                            this.Finish();
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), BasedComs.Droid.ToolTips.MessageType.Info);
            }
        }

        public override void Finish()
        {
            base.Finish();
            // The back_in and back_out animations replace the default close transition on every
            // Finish call here.
            OverridePendingTransition(Resource.Layout.back_in, Resource.Layout.back_out);
        }
    }
}
