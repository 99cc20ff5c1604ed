/*
 * Shared base for the contact-group screens. It inflates the ContactGroup layout, looks up its
 * controls and routes layout clicks by view id to handlers that each concrete screen fills in.
 * Subclasses set up their own state in InitValue, which runs only after the controls are found.
 * They may also add one add button and one minus button to the footer of the horizontal avatar
 * strip. The chosen contacts live in mContactSelectionData. UpdateGlyImageItems redraws the strip
 * from it, reusing cached avatar views, and then scrolls the strip to its end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using BasedComs.Droid.ToolTips;
using JG.AppCore;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    public abstract class ContactGroupBaseActivity : BaseActivity
    {
        public const int GroupHandleCreateType = 1001;
        public const int GroupHandleShowType = 1002;

        #region 控件

        protected CheckBox z2byzmjrCheck;
        protected CheckBox yqmjrCheck;
        protected EditableSwitchEditText groupNameInput;
        protected TextView fenleiText;
        protected TextView xsText;
        protected TextView jzText;
        protected TextView z2byzmText;
        protected TextView yqmText;
        protected Button commonBtn;
        
        protected HorizontalScrollView glyScroll;
        protected LinearLayout glyRoot;
        protected LinearLayout glyContent;
        protected LinearLayout glyFooter;

        private bool istext;

        private View addView;
        private View minusView;
        private ImageView addImgView;
        private ImageView minusImgView;
        #endregion

        /// <summary>
        /// Chosen contacts keyed by string. This stays null until a subclass assigns it, and while
        /// it is null UpdateGlyImageItems returns without touching the strip.
        /// </summary>
        protected Dictionary<string, IContact> mContactSelectionData;
        /// <summary>
        /// Avatar holders made so far, in creation order. The list only grows, so views made for a
        /// longer selection are reused when the selection later gets shorter.
        /// </summary>
        private List<ItemHolder> imgCacheList; //头像缓冲


        /// <summary>
        /// Called once from OnCreate after FindViews, so every control field is already set when a
        /// subclass configures the screen here.
        /// </summary>
        protected abstract void InitValue();

        #region 虚方法
        protected abstract void FenNeiClickHandle(); //添加部门
        protected abstract void XueShengClickHandle(); //添加学生
        protected abstract void JiaZhangClickHandle(); //添加家长
        protected abstract void QRCodeClickHanldle(); //添加扫描二维码
        protected abstract void Z2byzmClickHanldle();
        protected abstract void YqmChangeClickHanldle(); //修改邀请码
        protected abstract void BottomBtnClickHanldle(); //底部按钮处理
        #endregion

        protected override void OnCreate(Bundle bundle)
        {
            // Any failure during setup, including one thrown from a subclass's InitValue, is
            // reported through AppUtil.LoadError and does not propagate out of OnCreate.
            try
            {
                base.OnCreate(bundle);
                SetContentView(Resource.Layout.ContactGroup);
               
                // FindViews must come first, because InitValue and the footer helpers use the
                // fields it assigns.
                FindViews();
                InitValue();
            }
            catch (Exception exception)
            {
                AppUtil.LoadError(this, exception, "加载出错");
                
            }
        }

        private void FindViews()
        {
            glyRoot = FindViewById<LinearLayout>(Resource.Id.cg_glyRoot);
            glyContent = FindViewById<LinearLayout>(Resource.Id.cg_glyContentRoot);
            glyFooter = FindViewById<LinearLayout>(Resource.Id.cg_glyFooterRoot);
            z2byzmjrCheck = FindViewById<CheckBox>(Resource.Id.cg_z2byzmjrCheck);
            yqmjrCheck = FindViewById<CheckBox>(Resource.Id.cg_yqmjrCheck);
            groupNameInput = FindViewById<EditableSwitchEditText>(Resource.Id.cg_groupnameText);
            glyScroll = FindViewById<HorizontalScrollView>(Resource.Id.cg_glyscroll);

            fenleiText = FindViewById<TextView>(Resource.Id.cg_fenleiTextView);
            xsText = FindViewById<TextView>(Resource.Id.cg_xsTextView);
            jzText = FindViewById<TextView>(Resource.Id.cg_jzTextView);
            z2byzmText = FindViewById<TextView>(Resource.Id.cg_z2byzmTextView);
            yqmText = FindViewById<TextView>(Resource.Id.cg_yqmText);

            commonBtn = FindViewById<Button>(Resource.Id.cg_commonBtn);

            // The cache is created here, so UpdateGlyImageItems and CreateItemHolder rely on
            // FindViews having run first.
            imgCacheList = new List<ItemHolder>();
        }

        /// <summary>
        /// Export makes this method visible to Java under its name, so layout views can name it as
        /// their click handler. It chooses the handler from the clicked view's id and ignores
        /// unknown ids. An exception from a handler is shown as an info toast.
        /// </summary>
        [Java.Interop.Export]
        public void OnView_Click(View v)
        {
            try
            {
                if (v.Id == Resource.Id.homeBtn) //头部返回
                {
                    BackHandle();
                }
                else if (v.Id == Resource.Id.cg_fenleiRoot)  //通用部门
                {
                    FenNeiClickHandle();
                }
                else if (v.Id == Resource.Id.cg_xsRoot) //学生
                {
                    XueShengClickHandle();
                }
                else if (v.Id == Resource.Id.cg_jzRoot) //家长
                {
                    JiaZhangClickHandle();
                }
                else if (v.Id == Resource.Id.cg_qrcode) //二维码
                {
                    QRCodeClickHanldle();
                }
                else if (v.Id == Resource.Id.cg_z2byzmRoot)
                {
                    Z2byzmClickHanldle();
                }
                else if (v.Id == Resource.Id.cg_z2byzmjr)
                {
                    Z2byzmjrClickHanldle();
                }
                else if (v.Id == Resource.Id.cg_yqmRoot) //邀请码更改
                {
                    YqmChangeClickHanldle();
                }
                else if (v.Id == Resource.Id.cg_yqmjr)
                {
                    YqmjrClickHanldle();
                }
                else if (v.Id == Resource.Id.cg_commonBtn) //底部按钮
                {
                    BottomBtnClickHanldle();
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }


        protected virtual void BackHandle()
        {
            Finish();
        }

        protected virtual void Z2byzmjrClickHanldle()
        {
            // A click on the cg_z2byzmjr view flips this checkbox's checked state.
            z2byzmjrCheck.Checked = !z2byzmjrCheck.Checked;
        }

        protected virtual void YqmjrClickHanldle()
        {
            yqmjrCheck.Checked = !yqmjrCheck.Checked;
        }

        protected void AddAddImgView(int bgId, EventHandler clickHandle)
        {
            // Only one add button is created. Later calls return here, and their icon and handler
            // are dropped.
            if (addView != null)
            {
                return;
            }
            addView = LayoutInflater.Inflate(Resource.Layout.SingleIconButton, null);
            addImgView = addView.FindViewById<ImageView>(Resource.Id.sib_btnIcon);
            addImgView.SetImageResource(bgId);
            addImgView.Click += clickHandle;
            glyFooter.AddView(addView);
        }

        protected void AddMinusView(int bgId, EventHandler clickHandle)
        {
            // Same guard as the add button: a second call keeps the first minus button and ignores
            // the new icon and handler.
            if (minusView != null)
            {
                return;
            }
            minusView = LayoutInflater.Inflate(Resource.Layout.SingleIconButton, null);
            minusImgView = minusView.FindViewById<ImageView>(Resource.Id.sib_btnIcon);
            minusImgView.SetImageResource(bgId);
            minusImgView.Click += clickHandle;
            glyFooter.AddView(minusView);
        }

        protected void GlyScrollToEnd()
        {
            // This is how far the strip overflows its scroll view. If glyRoot measures 900 px
            // inside a 600 px scroll view, shenyu is 300 and the strip scrolls to x = 300, which
            // shows its right end. When the content fits, shenyu is zero or negative and no scroll
            // happens.
            int shenyu = glyRoot.MeasuredWidth - glyScroll.Width;
            if (shenyu > 0)
            {
                glyScroll.ScrollTo(shenyu, 0);
            }
        }

        public void UpdateGlyImageItems()
        {
            if (this.mContactSelectionData == null)
            {
                return;
            }

            // All views are removed and added again on each call, so the strip order follows the
            // enumeration order of mContactSelectionData.Values.
            glyContent.RemoveAllViews();

            List<IContact> list = mContactSelectionData.Values.ToList();
            // When there are more contacts than cached holders, the cached holders are used first
            // and new holders are made for the rest. For example, 2 cached holders and 5 contacts
            // reuse 2, create 3 and leave the cache at 5.
            if (imgCacheList.Count < list.Count)
            {
                for (int i = 0; i < imgCacheList.Count; i++)
                {
                    ContactUtil.SetContactPic(imgCacheList[i].ContentImg, list[i]);
                    glyContent.AddView(imgCacheList[i].RootView);
                }

                // The start index is read once, before CreateItemHolder grows the cache, so
                // exactly list.Count minus the old cache size holders are made.
                for (int i = imgCacheList.Count; i < list.Count; i++)
                {
                    ItemHolder holder = CreateItemHolder();
                    ContactUtil.SetContactPic(holder.ContentImg, list[i]);
                    glyContent.AddView(holder.RootView);
                }
            }
            else
            {
                // When there are enough holders, only the first ones are used. For example, 5
                // cached holders and 3 contacts show the first 3, and the other 2 stay cached but
                // are not on screen.
                for (int i = 0; i < list.Count; i++)
                {
                    ContactUtil.SetContactPic(imgCacheList[i].ContentImg, list[i]);
                    glyContent.AddView(imgCacheList[i].RootView);
                }
            }
            GlyScrollToEnd();
        }

        // 创建头像
        private ItemHolder CreateItemHolder()
        {
            // Each new holder is appended to imgCacheList here, which is the only place the cache
            // grows.
            ItemHolder item = new ItemHolder();
            item.RootView = LayoutInflater.Inflate(Resource.Layout.SingleIconButton, null);
            item.ContentImg = item.RootView.FindViewById<ImageView>(Resource.Id.sib_btnIcon);
            item.ContentTag = item.RootView.FindViewById<ImageView>(Resource.Id.ImageView2);
            imgCacheList.Add(item);

            return item;
        }

       /// <summary>
       /// The views that make up one avatar item in the strip, inflated from the SingleIconButton
       /// layout.
       /// </summary>
       public class ItemHolder
        {
            public View RootView { get; set; }
            public ImageView ContentImg { get; set; }
            public ImageView ContentTag { get; set; }
        }

    }
}
