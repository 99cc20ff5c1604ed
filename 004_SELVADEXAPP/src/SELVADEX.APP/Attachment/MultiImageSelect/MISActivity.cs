/*
 * Hosts the multi-image picker: an album list fragment, a per-album image grid fragment, and a
 * bottom strip of the images selected so far, all reading the shared MISBL singleton. OnCreate
 * snapshots the current selection into SelectedListCachesItems, builds the album list from the
 * device's images while reusing already selected items, subscribes to count changes and shows the
 * list fragment. Confirming clears the snapshot and returns Ok. Cancelling, or pressing back from
 * the album list, puts the snapshot back into SelectedListItems and returns Canceled. The grid
 * fragment calls SelectItemHandler and RemoveItemHandler, and taps on the bottom strip remove
 * items directly.
 */
using System;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Content;
using Android.Content.PM;
using System.IO;
using Path = System.IO.Path;
using Android.Provider;
using Uri = Android.Net.Uri;
using Android.Views;
using Android.Widget;
using Android.Content.Res;
using Android.Support.V4.App;
using BasedComs.Droid.ToolTips;
using JG.AppCore;
using Android.Runtime;

namespace SELVADEX.APP
{
    [Android.App.ActivityAttribute(ScreenOrientation = ScreenOrientation.Portrait)]
    class MISActivity : BaseFragmentActivity
    {
        Button MultiImgSelectBack;
        Button SelectOk;
        HomeButton homeBtn;
        Android.Support.V4.App.Fragment contentFragment;
        GridViewNoScroll bottomGridView;
        /// <summary>
        /// Maximum number of selectable images, read once at creation; it sizes the bottom grid.
        /// </summary>
        int supportCount;
        MISBottomGridAdapter adapterBottomGridSelect;//底部被选中的adapter
        LinearLayout hsView;//底部LinearLayout

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.MISelectLayout);
            supportCount = MISBL.GetInstance().MaxCount;
            FindViews();
            InitBottomGridView();
            // ToList copies the list, so later adds and removes on SelectedListItems leave the
            // snapshot untouched; the ImageItem objects themselves are shared, so their IsSelect
            // flags still change.
            MISBL.GetInstance().SelectedListCachesItems = MISBL.GetInstance().SelectedListItems.ToList();
            // Runs while SelectedListItems holds the current selection, so images that are already
            // selected reuse their selected ImageItem in the album lists.
            MISBL.GetInstance().imageSelectItems = MISBL.GetImagePath(this, MISBL.GetInstance().SelectedListItems);
            MISBL.GetInstance().OnChangeHandler += new SelectedCountChangeHandler(MISActivity_OnChangeHandler);
            RefreshOkBtnText(MISBL.GetInstance().SelectedListItems.Count);
            ShowListFragment();
        }

        protected override void OnDestroy()
        {
            // A new delegate over the same instance and method is equal to the one added in
            // OnCreate, so Delegate.Remove takes the subscription off the singleton.
            MISBL.GetInstance().OnChangeHandler -= new SelectedCountChangeHandler(MISActivity_OnChangeHandler);
            base.OnDestroy();
        }

        void MISActivity_OnChangeHandler(object sender, SelectedCountChangedArgs e)
        {
            try
            {
                RefreshOkBtnText(e.CurCount);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex));
            }
            finally
            {
            }
        }

        private void FindViews()
        {
            homeBtn = FindViewById<HomeButton>(Resource.Id.MIS_BackBtn);
            // The top home button pops back from the image grid to the album list.
            homeBtn.Click += (sender, e) => { BackToAlbumMethod(); };
            SelectOk = FindViewById<Button>(Resource.Id.BtnAlbumSelectOk);
            SelectOk.Click += SelectOk_Click;
            MultiImgSelectBack = FindViewById<Button>(Resource.Id.MultiImgSelectBack);
            MultiImgSelectBack.Click += (sender, e) => { CacnelHandle(); };
        }

        void SelectOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing the snapshot marks the session as confirmed; the live SelectedListItems
                // is kept as the result.
                MISBL.GetInstance().SelectedListCachesItems = null;
                this.SetResult(Result.Ok);
                this.Finish();
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex));
            }
            finally
            {
            }
        }

        private void InitBottomGridView()
        {
            // Each cell is one sixth of the screen width and the grid has one column per allowed
            // image with 8 px gaps; with a 1080 px screen and 9 allowed images, width is 180 and
            // totalWidth is 180*9 + 8*8 = 1684.
            int width = this.WindowManager.DefaultDisplay.Width / 6;
            int totalWidth = (width * supportCount) + ((supportCount - 1) *8);
            bottomGridView = FindViewById<GridViewNoScroll>(Resource.Id.MISBottomSelectedGridView);
            LinearLayout.LayoutParams layoutPerams = new LinearLayout.LayoutParams(totalWidth, LinearLayout.LayoutParams.WrapContent);
            bottomGridView.LayoutParameters = layoutPerams;
            bottomGridView.SetNumColumns(supportCount);
            bottomGridView.SetColumnWidth(width);
            bottomGridView.SetVerticalSpacing(8);
            bottomGridView.SetHorizontalSpacing(8);

            bottomGridView.ItemClick += bottomGridView_ItemClick;
            adapterBottomGridSelect = new MISBottomGridAdapter(this);
            bottomGridView.Adapter = adapterBottomGridSelect;
            InitBotoomLinearLayout(width);
        }

        private void InitBotoomLinearLayout(int itemWidth)
        {
            hsView = FindViewById<LinearLayout>(Resource.Id.MIS_LinearLayout);
            var layoutPara = hsView.LayoutParameters;
            // The strip's height is set to one cell width, which fits a single row of square
            // cells.
            layoutPara.Height = itemWidth;
            hsView.LayoutParameters = layoutPara;
        }

        /// <summary>
        /// 修改左下角确认按钮信息
        /// </summary>
        /// <param name="curCount"></param>
        private void RefreshOkBtnText(int curCount)
        {
            // With nothing selected, OK stays enabled only if the session started with a
            // selection, so the user can confirm clearing it; with no prior selection and no
            // current one it is disabled.
            bool bo = false;
            if (curCount == 0)
            {
                bo = (MISBL.GetInstance().SelectedListCachesItems != null) && MISBL.GetInstance().SelectedListCachesItems.Any();
            }
            else
            {
                bo = true;
            }
            SelectOk.Enabled = bo;
            // For 3 of 9 images the text reads 确定, a line break, then 3/9; at zero it is just 确定.
            SelectOk.Text = curCount <= 0 ? "确定" : string.Format("确定\n{0}/{1}", curCount, MISBL.GetInstance().MaxCount);
            AppUtil.BtnChangeStatusByCnt(this, SelectOk, curCount);
            int dp8 = Resources.GetDimensionPixelSize(Resource.Dimension.dp8);
            int dp15 = Resources.GetDimensionPixelSize(Resource.Dimension.dp15);
            SelectOk.SetPadding(dp8, dp15, dp8, dp15);
        }

        private void ShowListFragment()
        {
            contentFragment = new MISListFragment();
            ShowFragment(contentFragment);
        }

        void bottomGridView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // The bottom strip's position indexes SelectedListItems directly, since its
                // adapter draws from that list.
                if (MISBL.GetInstance().SelectedListItems[e.Position].IsSelect)
                {
                    if (MISBL.GetInstance().DeleImgItem(e.Position))
                    {
                        // Removal through MISBL clears the item's IsSelect, so an open grid needs
                        // a redraw to drop its check mark.
                        if (contentFragment is MISGridFragment)//若当前是查看大图界面
                        {
                            (contentFragment as MISGridFragment).RefreshAdapter();//刷新大图界面Adapter
                        }
                    }
                    adapterBottomGridSelect.NotifyDataSetChanged();
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex));
            }
            finally
            {
            }
        }
        /// <summary>
        /// 处理传过来的选中图片
        /// </summary>
        /// <param name="imageItem"></param>
        /// <returns></returns>
        public bool SelectItemHandler(ImageItem imageItem)
        {
            try
            {
                return MISBL.GetInstance().AddImgItem(imageItem);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex));
            }
            return false;
        }
        /// <summary>
        /// 处理传过来删除图片
        /// </summary>
        /// <param name="imageItem"></param>
        /// <returns></returns>
        public bool RemoveItemHandler(ImageItem imageItem)
        {
            try
            {
                return MISBL.GetInstance().DeleImgItem(imageItem);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex));
            }
            return false;

        }
        /// <summary>
        /// 实体返回键点击事件
        /// </summary>
        public void BackEventHandle()
        {
            // Each ShowFragment adds a back stack entry, so two entries mean the album list with
            // the image grid on top.
            int entryCount = SupportFragmentManager.BackStackEntryCount;
            if (entryCount == 2)//当前是大图界面-返回到相册界面
            {
                BackToAlbumMethod();
            }
            else//相册界面-返回到Home页
            {
                CacnelHandle();
            }
        }
        /// <summary>
        /// 取消按钮点击事件
        /// </summary>
        private void CacnelHandle()
        {
            // Restores the list snapshotted in OnCreate, dropping every add and remove made during
            // this session.
            MISBL.GetInstance().SelectedListItems = MISBL.GetInstance().SelectedListCachesItems;
            this.SetResult(Result.Canceled);
            this.Finish();
        }

        public void BackToAlbumMethod()//返回相册列表
        {
            // Pops the image grid entry and returns to the album list; the home button is hidden
            // because the list is the root screen.
            SupportFragmentManager.PopBackStackImmediate();
            homeBtn.Visibility = ViewStates.Gone;
        }

        private void ShowFragment(Android.Support.V4.App.Fragment fragment)
        {
            Android.Support.V4.App.FragmentTransaction ft = SupportFragmentManager.BeginTransaction();
            ft.Replace(Resource.Id.MISContentLayout, fragment);
            ft.AddToBackStack(null);
            // The count still reflects the entries before this transaction, since the transaction
            // is committed only afterwards.
            if (SupportFragmentManager.BackStackEntryCount > 1)
            {
                homeBtn.Visibility = ViewStates.Visible;
            }
            ft.Commit();
            // Executes the commit at once so that BackStackEntryCount is current when
            // BackEventHandle reads it.
            SupportFragmentManager.ExecutePendingTransactions();
        }

        public void ShowImageDetailFragment(int positon)
        {

            contentFragment = new MISGridFragment();
            Bundle bundle = new Bundle();
            // The album's index in MISBL.imageSelectItems is passed under DataKey; MISGridFragment
            // reads it in OnCreate.
            bundle.PutInt(MISGridFragment.DataKey, positon);
            contentFragment.Arguments = bundle;
            ShowFragment(contentFragment);
            homeBtn.Visibility = ViewStates.Visible;

        }
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            try
            {
                // Only the key-down action of Back is handled here; every other key passes through
                // unhandled.
                if (keyCode == Keycode.Back && e.Action == KeyEventActions.Down)
                {
                    BackEventHandle();
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex));
            }
            finally
            {
            }
            return false;
        }

    }

    /// <summary>
    /// Carries the selection count after the change that raised the event.
    /// </summary>
    public class SelectedCountChangedArgs : EventArgs
    {
        public int CurCount { get; set; }

    }
}
