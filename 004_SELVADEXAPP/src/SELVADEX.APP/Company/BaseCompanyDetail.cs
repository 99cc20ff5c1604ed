/*
 * Shows one company's detail card and is the base for concrete company-detail screens. OnCreate
 * runs in a fixed order: it sets the layout, binds every view field, parses the company from the
 * intent's JSON extra, fills the shared fields, lets the subclass adjust views in InitUiState, and
 * then starts a background lookup of the company number. Each later step reads views or the
 * company set by an earlier step, so the order cannot change. Any exception from these steps is
 * logged and passed to AppUtil.LoadError. Taps on the QR-code and admin rows go through one
 * handler that calls the overridable EwmClick or GlyClick.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Views.InputMethods;
using SELVADEX.BL;
using BasedComs.Droid.ToolTips;
using JG.AppCore;

namespace SELVADEX.APP
{
    [Activity(Label = "My Activity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public abstract class BaseCompanyDetail : BaseActivity
    {
        protected HomeButton homeBtn;//头部

        protected ImageButton moreBtn;//更多

        protected ImageView headImg;//头像
        protected ImageView jgmArrow;//机构名箭头
        protected ImageView fqArrow;//发起人箭头
        protected ImageView jghArrow;//机构号箭头
        protected ImageView szqyArrow;//所在区域
        protected ImageView ewmArrow;//二维码箭头

        protected TextView jgmText;//机构名
        protected TextView fqLabel;//发起人标题
        protected TextView fqText;//发起人文本
        protected TextView jghLabel;//机构号标题
        protected TextView jghText;//机构文本
        protected TextView szqyLabel;//所在区域标题
        protected TextView szqyText;//所在区域文本
        protected TextView ewmLabel;//二维码标题
        protected TextView bottomText;//底部的提示文本

        protected RelativeLayout header;//头部

        protected RelativeLayout jgmLayout;//机构名布局
        protected RelativeLayout fqLayout;//发起人布局
        protected RelativeLayout jghLayout;//机构号布局
        protected RelativeLayout szqyLayout;//所在区域布局
        protected RelativeLayout ewmLayout;//二维码布局
        protected RelativeLayout glyLayout;//管理员布局

        protected LinearLayout rootLayout;//根布局
        protected LinearLayout unionListLayout;//机构列表activity布局
        protected LinearLayout commonBtnLayout;//通用按钮布局
        protected Button commonBtn;//通用按钮
        protected ListView listView;//联盟机构列表视图

        /// <summary>
        /// Set only by InitExtraData, which throws instead of leaving it null. Every later method
        /// dereferences it without a check.
        /// </summary>
        protected SELVADEX.BL.Company company;//机构

        /// <summary>
        /// Called by InitUiValue after SetBaseUiValue has filled the shared fields. A subclass can
        /// therefore hide or rewrite views that already hold base values.
        /// </summary>
        protected abstract void InitUiState();

        //初始化activity
        protected override void OnCreate(Bundle bundle)
        {
            // FindViews must run before InitUiValue because the view fields stay null until bound.
            // InitExtraData must run first too, because SetBaseUiValue reads company. An
            // OperationException from bad intent data also ends up in the catch below.
            try
            {
                base.OnCreate(bundle);
                SetContentView(Resource.Layout.UnionCompanyDetailLayout);
                FindViews();
                InitExtraData();
                InitUiValue();
            }
            catch (Exception e)
            {
                Util.LogException("BaseCompanyDetail机构详情界面初始化错误：", e);
                AppUtil.LoadError(this, e, "加载出错"); 
            }
        }

        //初始化控件
        protected void FindViews()
        {
            //设置头部
            header = FindViewById<RelativeLayout>(Resource.Id.header);

            //根布局
            rootLayout = FindViewById<LinearLayout>(Resource.Id.rootLayout);

            //设置标题
            homeBtn = FindViewById<HomeButton>(Resource.Id.homeBtn);
            homeBtn.Click += (s, e) =>
            {
                this.Finish();
            };

            //更多按钮
            moreBtn = FindViewById<ImageButton>(Resource.Id.moreBtn);

            //设置头像
            headImg = FindViewById<ImageView>(Resource.Id.iv_com_head);

            //机构名布局
            jgmArrow = FindViewById<ImageView>(Resource.Id.iv_com_name_click);
            fqArrow = FindViewById<ImageView>(Resource.Id.iv_fqr_click);
            jghArrow = FindViewById<ImageView>(Resource.Id.iv_jgh_click);
            szqyArrow = FindViewById<ImageView>(Resource.Id.iv_qy_click);
            ewmArrow = FindViewById<ImageView>(Resource.Id.iv_code);

            jgmText = FindViewById<TextView>(Resource.Id.tv_com_name);
            fqText = FindViewById<TextView>(Resource.Id.tv_fqr);
            jghText = FindViewById<TextView>(Resource.Id.tv_jgh);
            szqyText = FindViewById<TextView>(Resource.Id.tv_qy);
            bottomText = FindViewById<TextView>(Resource.Id.tv_bottomText);

            jgmLayout = FindViewById<RelativeLayout>(Resource.Id.com_name_layout);//机构名布局
            fqLayout = FindViewById<RelativeLayout>(Resource.Id.fqr_layout);
            jghLayout = FindViewById<RelativeLayout>(Resource.Id.com_jgh_layout);
            szqyLayout = FindViewById<RelativeLayout>(Resource.Id.com_qy_layout);
            ewmLayout = FindViewById<RelativeLayout>(Resource.Id.com_code_layout);
            // Only the QR-code and admin rows get this shared handler. The other rows bound here
            // get no click handler in this class.
            ewmLayout.Click += baseLayout_Click;

            glyLayout = FindViewById<RelativeLayout>(Resource.Id.com_glr_layout);
            glyLayout.Click += baseLayout_Click;
            

            unionListLayout = FindViewById<LinearLayout>(Resource.Id.unionListLayout);//机构列表activity布局
            commonBtnLayout = FindViewById<LinearLayout>(Resource.Id.commonBtnLayout);//通用按钮布局
            commonBtn = FindViewById<Button>(Resource.Id.commonBtn);//通用按钮
            listView = FindViewById<ListView>(Resource.Id.listView1);//联盟机构列表视图
            //返回按钮监听
            homeBtn.Click += (s,e)=>
            {
                this.Finish();
            }; 

        }

        /// <summary>
        /// Chooses the action by the clicked layout's id, so one handler serves both rows.
        /// Exceptions from the overridable handlers are shown as a toast instead of escaping the
        /// click.
        /// </summary>
        void baseLayout_Click(object sender, EventArgs e)
        {
            try
            {
                View v = (View)sender;
                if (v.Id == Resource.Id.com_code_layout)
                {
                    EwmClick();
                }
                else if (v.Id == Resource.Id.com_glr_layout)
                {
                    GlyClick();
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }

        }

        //二维码布局的点击事件
        protected virtual void EwmClick()
        {
            // QrCodeBL builds the QR content from the company. The QR screen receives that
            // content, the company's head picture and the invite tip.
            var eWMstr = QrCodeBL.GetInstance().GetQrCompany(company);
            var inviteTip = "用优信扫一扫上面的二维码图案，加入机构";
            IntentUtil.RunQRCodeActivity(this, "二维码名片", "返回", eWMstr, company.HeadPic, inviteTip);
        }

        //管理员布局的单击事件       
        protected virtual void GlyClick()
        {
            // An AdminUserID of zero or below is treated as "no admin". The user gets a short
            // toast and the contact detail screen is not opened.
            if (company.AdminUserID <= 0)
            {
                MsgToast.ShowToast(this, "该机构未设置管理员", ToastLength.Short);
                return;
            }
            IntentUtil.RunToContactDetail(this, company.AdminUserID, company.AdminStaffID, string.Empty);
        }

        //初始化额外的数据
        protected virtual void InitExtraData()
        {
            // This is the same key SelectRaiseCompany uses when it returns a chosen company.
            var json = Intent.GetStringExtra("JsonDataStrKey");
            if (string.IsNullOrEmpty(json))
            {
                throw new OperationException("机构数据不正确");
            }
            // An empty extra and JSON that parses to null both raise the same OperationException,
            // which OnCreate catches.
            company = JsonHelper.ParseFromJson<SELVADEX.BL.Company>(json);
            if (company == null)
            {
                throw new OperationException("机构数据不正确");
            }
        }

        /// <summary>
        /// Posted to the UI thread by RefreshCompanyNO after the number arrives. The null check
        /// skips the update if the view was never bound.
        /// </summary>
        void Refresh()
        {
            if (jghText != null)
                jghText.Text = company.CompanyNo.ToString();
        }

        /// <summary>
        /// SetBaseUiValue and InitUiState run synchronously. RefreshCompanyNO only starts its task
        /// and returns, so OnCreate finishes before any server reply arrives.
        /// </summary>
        protected virtual void InitUiValue()
        {
            SetBaseUiValue();
            InitUiState();
            this.RefreshCompanyNO();
        }

        /// <summary>
        /// Runs as async void, so nothing awaits it. Because the shown company number is filled
        /// synchronously first, a company parsed with CompanyNo 0 first shows "0". A server reply
        /// with Ret 0 and Data whose CompanyNo is 1234 then replaces it with "1234". A positive
        /// CompanyNo skips the request entirely.
        /// </summary>
        async void RefreshCompanyNO()
        {
            try
            {
                if (company.CompanyNo <= 0)
                {
                    var result = await PBBL.GetInstance().GetCompanyAsync(company.CompanyID);
                    // A nonzero Ret throws into the empty catch below, so the number already on
                    // screen stays unchanged. A Ret of 0 with null Data leaves it unchanged too.
                    if (result.Ret != 0)
                    {
                        throw new OperationException(result.Msg);
                    }
                    if (result.Ret == 0 && result.Data != null)
                    {
                        company.CompanyNo = result.Data.CompanyNo;
                        //机构号
                        this.RunOnUiThread(Refresh);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        protected void SetBaseUiValue()
        {           
            // A union company gets the group placeholder and any other company gets the default
            // card. LoadAvatar receives the placeholder as its default image.
            int defaultHeadPic = company.IsUnionCompany?Resource.Drawable.company_card_group_normal:Resource.Drawable.company_card_default;            
            BasedComs.Droid.Managers.ImageLoaderManager.Instance().LoadAvatar(headImg, company.HeadPic, defaultHeadPic);


            //机构名
            jgmText.Text = company.GetTitle();

            //机构号
            jghText.Text = company.CompanyNo.ToString();

            //所在区域
            szqyText.Text = company.RegionName;
        }
    }
}
