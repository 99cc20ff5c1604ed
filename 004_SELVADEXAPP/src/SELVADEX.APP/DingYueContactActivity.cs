/*
 * Shows the subscribed accounts in an expandable list whose groups are all expanded and cannot be
 * collapsed, with a side index bar that jumps to a group. OnCreate subscribes to MPBL's
 * OnMPChanged event and OnDestroy unsubscribes. On each change, the adapter is reloaded and the
 * groups are re-expanded on the UI thread. Tapping a child opens a PM screen for that contact, and
 * the add button opens DYCategoryActivity. All screen transitions are overridden in Finish.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using SELVADEX.BL;

using JG.AppCore;
using BasedComs.Droid.ToolTips;

namespace SELVADEX.APP
{
    [Activity(Label = "DingYueContactActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class DingYueContactActivity : Activity, ExpandableListView.IOnGroupClickListener, IIndexSelectListener
    {
        HomeButton homeBtn;
        TextView headerTitle;
        ImageButton moreBtn;
        ProgressBar loading;
        ExpandableListView eListView;
        CompanySelectAdapter adapter;

        LinearLayout indexLayout;

        TextView emptyView;
        TextView tip;

        DynamicIndextHelper indexHelper;


        /// <summary>
        /// indexHelper must exist before InitData, because InitIndexView uses it. The subscription
        /// comes last, so a failed setup leaves no handler registered, and the removal in OnDestroy
        /// then has no effect.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);

                SetContentView(Resource.Layout.DingYueContact);

                indexHelper = new DynamicIndextHelper(this);

                FindViews();

                InitData();

                MPBL.GetInstance().OnMPChanged += DingYueContactActivity_OnMPChanged;
            }
            catch (Exception e)
            {
                AppUtil.LoadError(this, e, "加载出错");
            }
        }

        /// <summary>
        /// The adapter is touched only inside the UI-thread action. The index bar is not rebuilt on
        /// change; only the list data and the expansion are refreshed.
        /// </summary>
        void DingYueContactActivity_OnMPChanged(object sender, MPChangedEventArgs e)
        {
            AppUtil.RunActionOnUIThread(this, () =>
                {
                    try
                    {
                        adapter.InitDatas(null);
                        adapter.NotifyDataSetChanged();
                        // Reloading the data collapses nothing by itself, but new groups would
                        // otherwise appear closed, so every group is expanded again.
                        ContactUtil.ExpandAllGroup(eListView, adapter);
                    }
                    catch (Exception ex)
                    {
                        MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
                    }
                });
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            // Unsubscribing stops the shared MPBL instance from calling into this destroyed
            // activity.
            MPBL.GetInstance().OnMPChanged -= DingYueContactActivity_OnMPChanged;
        }

        void FindViews()
        {
            homeBtn = FindViewById<HomeButton>(Resource.Id.homeBtn);
            headerTitle = FindViewById<TextView>(Resource.Id.headerText);
            moreBtn = FindViewById<ImageButton>(Resource.Id.moreBtn);
            moreBtn.SetImageResource(Resource.Drawable.SvgImages_add);
            loading = FindViewById<ProgressBar>(Resource.Id.loadingProgress);

            eListView = FindViewById<ExpandableListView>(Resource.Id.eListView);
            eListView.SetOnGroupClickListener(this);
            eListView.ChildClick += eListView_ChildClick;

            tip = FindViewById<TextView>(Resource.Id.indexTip);
            indexLayout = FindViewById<LinearLayout>(Resource.Id.indexLayout);
        }

        void eListView_ChildClick(object sender, ExpandableListView.ChildClickEventArgs e)
        {
            try
            {
                IContact contact = adapter.GetChildItem(e.GroupPosition, e.ChildPosition);

                if (contact is MP)
                {
                    MP mp = (MP)contact;
                    // An MP with UserID 0 opens its PM screen by PMSID instead; any other contact
                    // opens by GetUserID.
                    if (mp.UserID == 0)
                    {
                        IntentUtil.RunPMActivity(this, mp.PMSID, mp.GetTitle(), PMEntryType.EntryBySD);
                    }
                    else
                    {
                        IntentUtil.RunPMActivity(this, mp.UserID, mp.GetTitle(), PMEntryType.EntryBySD);
                    }

                    return;
                }

                IntentUtil.RunPMActivity(this, contact.GetUserID(), contact.GetTitle(), PMEntryType.EntryBySD);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
        }

        void InitData()
        {
            headerTitle.Text = "订阅号";

            homeBtn.Click += (param0, param1) =>
            {
                Finish();
            };

            moreBtn.Click += moreBtn_Click;

            emptyView = FindViewById<TextView>(Resource.Id.emptyText);
            emptyView.Text = "暂无订阅号，你可以通过右上角菜单添加。";

            // Created with a null data source; the list content comes from the adapter for the
            // MPList type.
            adapter = new CompanySelectAdapter(this, ContactAdapterType.MPList, null);
            eListView.SetAdapter(adapter);
            // The list shows emptyView on its own whenever the adapter has no groups.
            eListView.EmptyView = emptyView;

            ContactUtil.ExpandAllGroup(eListView, adapter);

            InitIndexView();
        }

        void moreBtn_Click(object sender, EventArgs e)
        {
            var intent = new Intent(this, typeof(DYCategoryActivity));

            this.StartActivity(intent); 
            this.OverridePendingTransition(Resource.Animation.right_in, Resource.Animation.left_out);
        }

        /// <summary>
        /// The index bar is hidden when there are no index strings. An existing bar is updated and
        /// an empty one is built, so repeated calls do not duplicate the index views. The listener
        /// is set again on every call.
        /// </summary>
        public void InitIndexView()
        {
            var indexList = ContactUtil.GetIndexStrArray(adapter.GetDataSource());
            if (indexList == null || indexList.Count <= 0)
            {
                indexLayout.Visibility = ViewStates.Gone;
                return;
            }

            if (indexLayout.Visibility != ViewStates.Visible)
            {
                indexLayout.Visibility = ViewStates.Visible;
            }

            if (indexLayout.ChildCount > 0)
            {
                indexHelper.UpdateByNeeded(indexList);
            }
            else
            {
                indexHelper.InitIndexLayout(indexLayout, indexList);
            }

            indexHelper.SetSelectListener(this);
        }

        /// <summary>
        /// Returning true consumes every group click, so the groups stay expanded as ExpandAllGroup
        /// left them.
        /// </summary>
        public bool OnGroupClick(ExpandableListView parent, View clickedView, int groupPosition, long id)
        {
            return true;
        }

        #region 以下是快速滑动部分
        public void OnIndexDown()
        {

        }

        public void OnIndexUp()
        {
            tip.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// The tip shows the letter being dragged over. A negative group index means no group
        /// matches, so the list does not move. Exceptions are swallowed so that dragging never
        /// raises a toast.
        /// </summary>
        public void OnSelecting(string selectStr)
        {
            try
            {
                tip.Visibility = ViewStates.Visible;
                tip.Text = selectStr;

                int gPosi = adapter.GetIndexByFilter(selectStr);
                if (gPosi < 0)
                {
                    return;
                }
                eListView.SetSelectedGroup(gPosi);
            }
            catch (Exception)
            {

            }
        }
        #endregion

        /// <summary>
        /// The slow right-side animation is applied on every close, including the one from homeBtn.
        /// </summary>
        public override void Finish()
        {
            base.Finish();
            OverridePendingTransition(Resource.Animation.right_in_slow, Resource.Animation.right_out_slow);
        }
    }
}
