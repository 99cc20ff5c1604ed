/*
 * Shows a full-screen, swipeable gallery of images described by a ScanEntity that arrives as a
 * JSON string in the launching Intent. OnCreate inflates the layout, then FindViews builds the
 * pager and wires the two buttons, then InitData parses the entity and InitUiValue binds a
 * PhotoBrowserAdapter to the pager. Any exception in that sequence shows a dialog that closes the
 * activity. The "n/total" indicator is written only when there is more than one image, and this
 * class is its own page-change listener to keep it current. The delete button removes the current
 * page after confirmation, and the action button opens a bottom list whose save entry writes the
 * current image to local storage.
 */
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.OS;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Android.Content.PM;
using System;
using SELVADEX.BL;
using JG.AppCore;

namespace SELVADEX.APP
{
    /// <summary>
    /// 单词浏览大图
    /// </summary>
    [Activity(ScreenOrientation =ScreenOrientation.Portrait)]
    public class PhotoBrowserActivity:BaseActivity,ViewPager.IOnPageChangeListener
    {
        private string Tag = "PhotoBrowserActivity";

        private PhotoBrowserViewPager _mViewPager;

        private PhotoBrowserAdapter adapter;

        private TextView indicatorText;

        private LinearLayout phoScanContentLayout;

        int total;

        private ImageButton indicatorBtn;

        private ImageButton delBtn;

        ScanEntity scanEntity;

        BottomDialogUtil popUtil;

        ConnerTextAdapter popAdapter;



        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);

                SetContentView(Resource.Layout.activity_photo_browser);

                FindViews();

                InitData();

            }
            catch (Exception)
            {
                // Any failure in layout inflation, view lookup or JSON parsing lands here; the
                // dialog has no cancel, so its only way out is Finish.
                new BasedComs.Droid.ToolTips.MyAltertDialogBuilder(this)
               .ShowNoCancel("初始化错误!", Finish);
            }
        }

        /// <summary>
        /// 找到所有的View
        /// </summary>
        private void FindViews()
        {
            indicatorText = FindViewById<TextView>(Resource.Id.indicator);

            phoScanContentLayout= FindViewById<LinearLayout>(Resource.Id.photoScanContent);
            // The pager is created in code and appended to the photoScanContent container rather
            // than looked up in the layout.
            _mViewPager = new PhotoBrowserViewPager(this);
            phoScanContentLayout.AddView(_mViewPager);

            indicatorBtn=FindViewById<ImageButton>(Resource.Id.indicator_Btn);
            indicatorBtn.Click += indicatorBtn_Click;
           

            delBtn=FindViewById<ImageButton>(Resource.Id.delImg);
            delBtn.Click += delBtn_Click;
        }

        private void delBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Removal runs only inside the confirm callback; the cancel action is null, so
                // cancelling leaves the pages untouched.
                new BasedComs.Droid.ToolTips.MyAltertDialogBuilder(this)
                .Show("温馨提示", "确定移除当前图片？", "确定", "取消", () =>
                {
                    int position = _mViewPager.CurrentItem;
                    // When DeleteItem returns false, the activity closes instead of refreshing the
                    // indicator.
                    var isRemove = adapter.DeleteItem(position);

                    if (!isRemove)
                    {
                        Finish();
                        return;
                    }

                    // The indicator is refreshed 100 ms later rather than at once, so CurrentItem
                    // and Count are read after the pager has handled the adapter change.
                    new Handler().PostDelayed(
                        () =>
                        {
                            indicatorText.Text = string.Format("{0}/{1}", _mViewPager.CurrentItem + 1, adapter.Count);
                        }, 100);

                }, null);
            }
            catch (Exception ee)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ee), BasedComs.Droid.ToolTips.MessageType.Info);
            }
        }

        private void InitData()
        {
            // A null or empty payload throws, and OnCreate turns that into the error dialog; the
            // key must match the one the caller put into the Intent.
            string paramsData = Intent.GetStringExtra("JsonDataStrKey");

            if (string.IsNullOrEmpty(paramsData))
                throw new OperationException("加载数据失败");

          scanEntity=  BL.JsonHelper.ParseFromJson<ScanEntity>(paramsData);

            InitUiValue(scanEntity);
        }

        private void InitUiValue(ScanEntity data)
        {
            //初始化按钮
            indicatorBtn.Visibility = (data.ActionList == null ||  data.ActionList.Any()==false) ? ViewStates.Invisible : ViewStates.Visible;

            //如果可以删除 则显示删除按钮 否则不显示
            delBtn.Visibility = data.IsCanDel ? ViewStates.Visible : ViewStates.Invisible;

            adapter = new PhotoBrowserAdapter(this, data);

            _mViewPager.Adapter = adapter;
            // Passing false jumps straight to FirstShowPosition without a scroll animation.
            _mViewPager.SetCurrentItem(data.FirstShowPosition, false);

            // With zero or one image the indicator is never written and no page listener is
            // registered.
            if (adapter.Count > 1)
            {
                InitIndicatorText(data.FirstShowPosition);
                _mViewPager.SetOnPageChangeListener(this);
            }
          
        }

        /// <summary>
        /// 显示底部弹出的功能按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void indicatorBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The bottom dialog and its adapter are built on the first click only and reused
                // afterwards, so ActionList is read once; the button is visible only when
                // ActionList has entries.
                if (popUtil == null)
                {
                    popUtil = new BottomDialogUtil(this);
                    popAdapter = new ConnerTextAdapter(this, scanEntity.ActionList);
                    popUtil.List.Adapter = popAdapter;

                    popUtil.List.ItemClick += List_ItemClick;
                }


                popUtil.ShowDialog();
            }
            catch (Exception ee)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ee), BasedComs.Droid.ToolTips.MessageType.Info);
            }
          
        }

        private void List_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                //操作图片
                if (popAdapter[e.Position] == "保存图片到本地")
                {
                    // Actions are matched by their displayed text; only the save label does
                    // anything, and any other entry just closes the dialog.
                    string savePath = adapter.SaveImgToLocal(_mViewPager.CurrentItem);
                    BasedComs.Droid.ToolTips.MsgToast.ShowToast(this, string.Format("图片已保存在{0}路径下", savePath), ToastLength.Short);
                }

            }
            catch (Exception ee)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ee), BasedComs.Droid.ToolTips.MessageType.Info);
            }
            finally
            {
                // The dialog is hidden in finally, whether the save succeeded or threw.
                popUtil.HideDialog();
            }
        }


        /// <summary>
        /// Turns the zero-based position into a one-based label, e.g. position 0 with 4 images
        /// shows "1/4".
        /// </summary>
        private void InitIndicatorText(int p)
        {
            indicatorText.Text = string.Format("{0}/{1}", p + 1, adapter.Count);
        }

        public void OnPageScrollStateChanged(int state)
        {
          
        }

        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
        
        }

        /// <summary>
        /// Called by the pager when a new page is selected; registered only when Count &gt; 1.
        /// </summary>
        public void OnPageSelected(int position)
        {
            InitIndicatorText(position);
        }
    }
}
