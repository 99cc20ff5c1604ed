/*
 * Shows the user's addresses and opens MineAdrAlterActivity to edit one (tapping a row passes its
 * UserAddressID as "id") or to add one (tapping the footer passes no id). InitData loads the list
 * from the server once. Later updates come from UserBL's UserAddressChanged event, which reloads
 * the list from the local store. The handler is attached in OnCreate and removed in OnDestroy.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SELVADEX.BL;
using Java.Lang;
using JG.AppCore;

namespace SELVADEX.APP
{
    [Activity(Label = "MineAdrListActivity",ScreenOrientation=Android.Content.PM.ScreenOrientation.Portrait)]
    public class MineAdrListActivity : BaseProtectedActivity
    {
        DropDownListView listView;
        MineAdrAdapter adapter;
        HomeButton homeBtn;

        /// <summary>
        /// Row positions index into this list; it is replaced each time the change event fires.
        /// </summary>
        private List<UserAddress> listdata;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.MineAdrList);
            FindViews();
            InitData();
            UserBL.GetInstance().UserAddressChanged += MineAdrAlterActivity_UserAddressChanged;
        }

        /// <summary>
        /// Moves the reload onto the UI thread before touching the adapter; any error during the
        /// refresh is ignored.
        /// </summary>
        void MineAdrAlterActivity_UserAddressChanged(object sender, EventArgs e)
        {
            AppUtil.RunActionOnUIThread(this, () =>
            {
                try
                {
                    listdata = UserBL.GetInstance().GetUserAddressListLocal();
                    adapter.RefreshData(listdata);
                }
                catch (System.Exception)
                { }

            });
        }

        /// <summary>
        /// The adapter and the row click handler are attached only after a successful load; on
        /// failure the message is shown as an Info toast and the list has no adapter.
        /// </summary>
        async void InitData()
        {
            try
            {
                var result = await SELVADEX.BL.UserBL.GetInstance().GetUserAddressListAsync();
                if (result.Ret != 0)
                    throw new OperationException(result.Msg);
                listdata = result.Data;
                adapter = new MineAdrAdapter(this, listdata);
                listView.Adapter = adapter;
                listView.ItemClick += listView_ItemClick;
            }
            catch (System.Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), BasedComs.Droid.ToolTips.MessageType.Info);
            }
        }

        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Intent intent = new Intent(this, typeof(MineAdrAlterActivity));
            // ListView positions count header rows, so these are subtracted, e.g. with one header
            // a tap at position 1 opens listdata[0].
            intent.PutExtra("id", listdata[e.Position - listView.HeaderViewsCount].UserAddressID.ToString());
            this.StartActivity(intent);
            OverridePendingTransition(Resource.Animation.anim_pull_in_bottom, Resource.Animation.anim_hold);
        }

        public void FindViews()
        {
            listView = FindViewById<DropDownListView>(Resource.Id.listview);
            homeBtn = FindViewById<HomeButton>(Resource.Id.home_btn);
            homeBtn.Click += delegate { this.Finish(); };
            // The footer row from the shared footer layout serves as the add entry.
            View footerView = LayoutInflater.Inflate(Resource.Layout.GeneralFooterView, null);
            RelativeLayout footer = footerView.FindViewById<RelativeLayout>(Resource.Id.moreFooterLay);
            listView.AddFooterView(footer);
            footer.Click += delegate
            {
                Intent intent = new Intent(this, typeof(MineAdrAlterActivity));
                this.StartActivity(intent);
                OverridePendingTransition(Resource.Animation.anim_pull_in_bottom, Resource.Animation.anim_hold);
            };
        }

        /// <summary>
        /// Only ends the list's refresh indicator; no data is reloaded here.
        /// </summary>
        public void OnRefresh()
        {
            listView.OnRefreshComplete();
        }
        /// <summary>
        /// Only ends the load-more indicator; all addresses are already loaded.
        /// </summary>
        public void OnLoadMore()
        {
            listView.OnLoadComplete();
        }
        protected override void OnDestroy()
        {
            UserBL.GetInstance().UserAddressChanged -= MineAdrAlterActivity_UserAddressChanged;
            base.OnDestroy();
        }
        /// <summary>
        /// Plays the same exit animation as the edit screen whenever this screen closes.
        /// </summary>
        public override void Finish()
        {
            base.Finish();
            //Animation to leave
            OverridePendingTransition(Resource.Animation.open_main, Resource.Animation.close_next);
        }
    }
}
