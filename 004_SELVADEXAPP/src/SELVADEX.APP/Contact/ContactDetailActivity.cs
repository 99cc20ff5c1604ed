using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using JG.AppCore;
using SELVADEX.BL;

using BasedComs.Droid.ToolTips;
using BasedComs.Droid.Managers;
using static SELVADEX.APP.CommonUtils;

using PMEntryType = SELVADEX.APP.PMEntryType;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace SELVADEX.APP
{
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait
           , Label = "My Activity")]
    public class ContactDetailActivity : AutoCloseReceiverActivity
    {
        private const int AlterPersonRequestCode = 1022;

        HomeButton homeBtn = null;
        TextView titleText = null;
        Button moreButton = null;

        PopWindowUtil popUtil = null;


        #region 布局视图
        /// <summary>
        /// 内容布局
        /// </summary>
        ZuNiScrollView contentLayout = null;
        /// <summary>
        /// 订阅号细节布局
        /// </summary>
        LinearLayout mpDetailLayout = null;
        /// <summary>
        /// 用户详情布局
        /// </summary>
        LinearLayout userDetailLayout = null;


        //用户头部信息
        /// <summary>
        /// 用户头像
        /// </summary>
        ImageView userHead = null;

        TextView nameTitle = null; //角色名
        TextView remarkName = null; //备注名
        TextView finalNameText = null; //真名
        TextView uxCode = null; //用户码

        /// <summary>
        /// 电话
        /// </summary>
        TextView phoText = null;

        /// <summary>
        /// 地区
        /// </summary>
        TextView regionText = null;
        /// <summary>
        /// 描述
        /// </summary>
        TextView descText = null;

        TextView mpDescText = null;

        Button addFriendBtn = null;
        Button followBtn = null;
        Button sendPmBtn = null;
        Button cancelFollowBtn = null;
        Button callPhoneBtn = null;
        Button addToRegistBtn = null;

        Button quickAddFBtn = null;

        RelativeLayout ewmLayout = null;
        #endregion

        /// <summary>
        /// 用户ID
        /// </summary>
        private long userId = 0L;

        /// <summary>
        /// 角色ID
        /// </summary>
        private long roleId = 0L;

        /// <summary>
        /// 角色名称
        /// </summary>
        private string roleTitle = null;

        ContactUserInfo contactUserInfo = null;

        DefaultMenuListAdapter popAdapter = null;

        List<int> iconList = null;
        List<string> nameList = null;
        List<DefaultMenuItem> menuItems = null;

        protected override void OnCreate(Bundle bundle)
        {
#if DEBUG
            StrictMode.VmPolicy.Builder builder = new StrictMode.VmPolicy.Builder();
            builder.DetectLeakedClosableObjects().PenaltyLog().PenaltyDeath();
            StrictMode.SetVmPolicy(builder.Build());
#endif
            try
            {
                base.OnCreate(bundle);
                SetContentView(Resource.Layout.detail_activity);

                FindViews();

                Init();

                ContactBL.GetInstance().OnUserFriendChanged += ContactDetailActivity_OnUserFriendChanged;
                MPBL.GetInstance().OnMPChanged += ContactDetailActivity_OnMPChanged;

            }
            catch (Exception ex)
            {
                new BasedComs.Droid.ToolTips.MyAltertDialogBuilder(this).ShowNoCancel(ex.GetExceptionMsg(), () =>
                {
                    this.Finish();
                }, true);
            }


    }

        //订阅号改变
        private void ContactDetailActivity_OnMPChanged(object sender, MPChangedEventArgs e)
        {
            try
            {
                if (e.MPAccountID == userId)
                {
                    RefreshLocalData();
                }
            }
            catch (Exception)
            {
            }
        }

        protected override void OnDestroy()
        {
            ContactBL.GetInstance().OnUserFriendChanged -= ContactDetailActivity_OnUserFriendChanged;
            MPBL.GetInstance().OnMPChanged -= ContactDetailActivity_OnMPChanged;
            ContactInfoView.Dispose();
            base.OnDestroy();
        }

        protected override long GetPageId()
        {
            return 2000001L;
        }

        private void FindViews()
        {
            homeBtn = FindViewById<HomeButton>(Resource.Id.HomeBtn);

            homeBtn.Click += (param0, param1) => { this.Finish(); };

            titleText = FindViewById<TextView>(Resource.Id.TitleTxt);

            moreButton = FindViewById<Button>(Resource.Id.MoreBtn);

            moreButton.Click += moreButton_Click;

            //contentView
            contentLayout = FindViewById<ZuNiScrollView>(Resource.Id.ContentLayout);
            mpDetailLayout = FindViewById<LinearLayout>(Resource.Id.MpDetailLayout);
            userDetailLayout = FindViewById<LinearLayout>(Resource.Id.DetailLayout);

            //用户头部信息
            userHead = FindViewById<ImageView>(Resource.Id.UserHeadImg);
            nameTitle = FindViewById<TextView>(Resource.Id.NameTitle);
            remarkName = FindViewById<TextView>(Resource.Id.RemarkName);
            finalNameText = FindViewById<TextView>(Resource.Id.FinalNameText);
            uxCode = FindViewById<TextView>(Resource.Id.UxCodeText);

            //详情
            phoText = FindViewById<TextView>(Resource.Id.PhoText);
            regionText = FindViewById<TextView>(Resource.Id.RegionText);
            descText = FindViewById<TextView>(Resource.Id.DescText);
            mpDescText = FindViewById<TextView>(Resource.Id.MPDescText);

            ewmLayout = FindViewById<RelativeLayout>(Resource.Id.EwmLayout);
            ewmLayout.Click += ewmLayout_Click;

            //用户操作
            addFriendBtn = FindViewById<Button>(Resource.Id.AddFriendBtn);
            addFriendBtn.Click += addFriendBtn_Click;
            followBtn = FindViewById<Button>(Resource.Id.FollowBtn);
            followBtn.Click += followBtn_Click;
            sendPmBtn = FindViewById<Button>(Resource.Id.SendPmBtn);
            sendPmBtn.Click += sendMsgBtn_Click;
            cancelFollowBtn = FindViewById<Button>(Resource.Id.CancelFollowBtn);
            cancelFollowBtn.Click += cancelFollowBtn_Click;
            callPhoneBtn = FindViewById<Button>(Resource.Id.CallPhoneBtn);
            callPhoneBtn.Click += callPhoneBtn_Click;
            addToRegistBtn = FindViewById<Button>(Resource.Id.AddToRegistBtn);
            addToRegistBtn.Click += sendSMSBtn_Click;

            quickAddFBtn = FindViewById<Button>(Resource.Id.AddAndModifyBtn);
            quickAddFBtn.Click += quickAddFBtn_Click;

    }

        //订阅号二维码
        private void ewmLayout_Click(object sender, EventArgs e)
        { 
            //进入查看
            try
            {
                MP mp = new MP();
                mp.MPAccountID = contactUserInfo.GetUserID();
                string _uuid = QrCodeBL.GetInstance().GetQrMP(mp);
                String _uxCode_CN = "用优信扫一扫上面的二维码图案，关注订阅号";
                IntentUtil.RunQRCodeActivity(this, "二维码名片", "返回", _uuid ,contactUserInfo.GetUserPic(),
                    _uxCode_CN);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }

        }

        private void ContactDetailActivity_OnUserFriendChanged(object sender, UserFriendChangedArgs e)
        {
            AppUtil.RunActionOnUIThread(this, () =>
            {
                try
                {
                    if(e == null || e.UserID != contactUserInfo.GetUserID())
                    {
                        return;
                    }

                    RefreshLocalData();
                }
                catch (Exception ex)
                {
                    MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
                }
            });
        }

        private void Init()
        {
            RefreshLocalData();

            //约定异步来初始化最新的数据信息
            InitAsync(this.contactUserInfo);

        }


        /// <summary>
        /// 刷新本地数据到界面上
        /// </summary>
        private void RefreshLocalData()
        {
            //获取数据
            GetContactUserInfo();

            if (contactUserInfo == null)
            {
                //数据初始化失败
                new BasedComs.Droid.ToolTips.MyAltertDialogBuilder(this).ShowNoCancel("查找联系人信息失败", () =>
                {
                    this.Finish();
                }, false);
                return;
            }

            //设置联系人数据
            SetContactInfo(this.contactUserInfo);


        }

        /// <summary>
        /// 获取联系人信息
        /// </summary>
        private void GetContactUserInfo()
        {
            this.userId = Intent.GetLongExtra("UserIdKey", 0L);//int 默认0
            this.roleId = Intent.GetLongExtra("RoleIdKey", 0L);
            this.roleTitle = Intent.GetStringExtra("RoleTitleKey");

            this.contactUserInfo = ContactBL.GetInstance().GetUserInfoForContactUI(userId, roleId, roleTitle);
        }


        private void SetContactInfo(ContactUserInfo userinfo)
        {
            try
            {
                InitMoreBtnStatus();

                //基础用户信息
                InitBasicUserValue();

                //初始化详细信息
                InitDetailValue();

                //初始化操作按钮
                InitBtnStatus();


            }
            catch (Exception ex)
            {
                new BasedComs.Droid.ToolTips.MyAltertDialogBuilder(this).ShowNoCancel(ex.GetExceptionMsg(), () =>
                 {
                     this.Finish();
                 }, false);
            }
        }

        private void InitMoreBtnStatus()
        {
            if (!this.contactUserInfo.HasUserID() || this.contactUserInfo.GetUserSourceType() == UserSourceType.MP
                || this.contactUserInfo.GetUserSourceType() == UserSourceType.Recommand || this.contactUserInfo.GetUserID() == AppData.Main.CurrUser.UserID
                || this.contactUserInfo.GetUserSourceType() != UserSourceType.FrdUser)
            {
                this.moreButton.Visibility = ViewStates.Gone;
            }
            else
            {
                this.moreButton.Visibility = ViewStates.Visible;
            }
        }


        private void InitBasicUserValue()
        {
            string UserPic = this.contactUserInfo.GetUserPic();
            if (!string.IsNullOrEmpty(UserPic) && !string.IsNullOrEmpty(UserPic.Trim()))
            {
                this.userHead.Tag = UserPic;
                ImageLoaderManager.Instance().LoadAvatar(this.userHead, UserPic);
            }
            else
            {
                this.userHead.SetImageResource(Resource.Drawable.Recent_Icon);
            }

            bool b1 = !string.IsNullOrEmpty(contactUserInfo.GetRoleNameAndRoleTitle());
            bool b2 = !string.IsNullOrEmpty(contactUserInfo.GetRemarkName());

            SetBasicTextValue(this.nameTitle, b1, contactUserInfo.GetRoleNameAndRoleTitle());
            SetBasicTextValue(this.remarkName, b2, contactUserInfo.GetRemarkName());
            SetBasicTextValue(this.finalNameText, !b1 && !b2, contactUserInfo.GetContactTitle());

            string hintUxCode = (contactUserInfo.GetUserSourceType() != UserSourceType.MP) ? "优信号" : "优信订阅号";
            SetBasicTextValue(this.uxCode, !string.IsNullOrEmpty(contactUserInfo.GetUserCode()), hintUxCode + "：" + contactUserInfo.GetUserCode());


        }
        private void SetBasicTextValue(TextView tv, bool isShow, string text)
        {
            if (isShow)
            {
                tv.Text = text;
                tv.Visibility = ViewStates.Visible;
            }
            else
            {
                tv.Visibility = ViewStates.Gone;
            }
        }

        private void InitDetailValue()
        {
            //基础信息
            if (contactUserInfo.GetUserSourceType() != UserSourceType.MP)
            {
                this.phoText.Text = string.IsNullOrEmpty(contactUserInfo.GetMobileNO()) ? "此用户暂未提供手机号" : contactUserInfo.GetMobileNO();
                this.regionText.Text = contactUserInfo.GetRegionName();
                this.descText.Text = contactUserInfo.GetUserDesc();
                mpDetailLayout.Visibility = ViewStates.Gone;
                userDetailLayout.Visibility = ViewStates.Visible;
            }
            else
            {
                //订阅号隐藏资料信息布局
                this.mpDescText.Text = contactUserInfo.GetUserDesc();
                userDetailLayout.Visibility = ViewStates.Gone;
                mpDetailLayout.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// 初始化操作按钮
        /// </summary>
        private void InitBtnStatus()
        {
            //设置为不可见，后面再设置显示
            this.addFriendBtn.Visibility = ViewStates.Gone;
            this.cancelFollowBtn.Visibility = ViewStates.Gone;
            this.sendPmBtn.Visibility = ViewStates.Gone;
            this.callPhoneBtn.Visibility = ViewStates.Gone;
            this.followBtn.Visibility = ViewStates.Gone;
            this.addToRegistBtn.Visibility = ViewStates.Gone;
            this.quickAddFBtn.Visibility = ViewStates.Gone;

            //编辑用户信息
            if (ContactInfoView.Instance().IsCanModifyContact())
            {
                quickAddFBtn.Visibility = ViewStates.Visible;
                quickAddFBtn.Text = "更新资料";
            }
            else
            {
                if (this.contactUserInfo.HasUserID() && this.contactUserInfo.GetUserID() != AppData.Main.CurrUser.UserID && this.contactUserInfo.GetUserSourceType() != UserSourceType.Recommand
                   && this.contactUserInfo.GetUserSourceType() != UserSourceType.MP)
                {
                    if ((!this.contactUserInfo.IsFriended() || this.contactUserInfo.GetUserFriendState() == UserFriendStatus.NonValid))
                    {
                        quickAddFBtn.Text = "加为好友";
                        quickAddFBtn.Visibility = ViewStates.Visible;
                    }
                }
            }

            if (this.contactUserInfo.GetUserSourceType() == UserSourceType.MP)
            {
                homeBtn.TitleString = "订阅号";
                this.InitBtnStatus_MP();
            }
            else
            {
                this.InitBtnStatus_User();
                homeBtn.TitleString = "联系人详情";
            }

        }

        #region 订阅号

        /// <summary>
        /// 初始化订阅号按钮
        /// </summary>
        private void InitBtnStatus_MP()
        {
            MP mp = MPBL.GetInstance().GetMPLocal(contactUserInfo.GetUserID());

            if (mp == null)
            {
                this.followBtn.Visibility = ViewStates.Visible;
                this.followBtn.SetBackgroundResource(Resource.Drawable.bg_btn_selector);
            }
            else
            {
                this.sendPmBtn.Visibility = ViewStates.Visible;
                this.sendPmBtn.SetBackgroundResource(Resource.Drawable.bg_btn_selector);
                this.sendPmBtn.Text = "进入订阅号";
            }

            if (mp != null && mp.CanCancelFollow)
            {
                this.cancelFollowBtn.Visibility = ViewStates.Visible;
                this.cancelFollowBtn.SetBackgroundResource(Resource.Drawable.bg_btn_warn_selector);
            }
        }

        #endregion
        #region 用户

        private void InitBtnStatus_User()
        {

            //如果为推荐朋友,那么只有添加按钮
            if (this.contactUserInfo.GetUserSourceType() == UserSourceType.Recommand )
            {
                this.addFriendBtn.Visibility = ViewStates.Visible;
                this.addFriendBtn.SetBackgroundResource(Resource.Drawable.bg_btn_selector);
            }
            else
            {
                //如果用户有手机号，那么有电话按钮
                if (!string.IsNullOrEmpty(this.contactUserInfo.GetMobileNO()))
                {
                    this.callPhoneBtn.Visibility = ViewStates.Visible;
                    this.callPhoneBtn.SetBackgroundResource(Resource.Drawable.bg_btn_selector);

                    //如果有用户ID
                    if (this.contactUserInfo.HasUserID())
                    {
                        //有用户ID，那么有发送私信
                        this.sendPmBtn.Visibility = ViewStates.Visible;
                        this.sendPmBtn.SetBackgroundResource(Resource.Drawable.bg_btn_warn_selector);
                        this.sendPmBtn.Text = "私信聊天";
                    }
                    else
                    {
                        this.addToRegistBtn.Visibility = ViewStates.Visible;
                        this.addToRegistBtn.SetBackgroundResource(Resource.Drawable.bg_btn_warn_selector);

                    }
                }//手机号码有值
            }//推荐朋友
        }
        #endregion


        /// <summary>
        /// 异步加载网络数据
        /// </summary>
        /// <param name="userinfo"></param>
        private async void InitAsync(ContactUserInfo userinfo)
        {
            try
            {
                if (userinfo.NeedReloadFromServer())
                {
                    await userinfo.InitAsync();
                    //设置联系人数据
                    SetContactInfo(userinfo);
                }
            }
            catch (Exception e)
            {
                new MyAltertDialogBuilder(this).ShowNoCancel(e.GetExceptionMsg(), true); 
            }
        }

        #region 点击事件

        /// <summary>
        /// 点击添加好友
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void addFriendBtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (contactUserInfo.GetUserFriendState() == UserFriendStatus.Pedding)
                {
                    new MyAltertDialogBuilder(this).ShowNoCancel("您已发送过请求，请耐心等待通过验证。", true);
                    return;
                }

                IntentUtil.RunToAddStringActivity(this, "添加好友", "备注名", ActivityRequestCode.RequestSetRemark
                    , true, contactUserInfo.GetRemarkName(), "请输入好友备注名", Android.Text.InputTypes.Null
                    , "确定", "验证语", true, "我是...", "", Android.Text.InputTypes.Null);

            }
            catch (Exception ex)
            {
                new MyAltertDialogBuilder(this).ShowNoCancel(ex.GetExceptionMsg(), true);
            }
        }

        /// <summary>
        /// 快捷操作按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void quickAddFBtn_Click(object sender, EventArgs e)
        {
            try
            {
                //加为好友
                if (this.quickAddFBtn.Text == "加为好友")
                {
                    if (contactUserInfo.GetUserFriendState() == UserFriendStatus.Pedding)
                    {
                        new MyAltertDialogBuilder(this).ShowNoCancel("您已发送过请求，请耐心等待通过验证", true);
                        return;
                    }

                    IntentUtil.RunToAddStringActivity(this, "添加好友", "备注名", ActivityRequestCode.RequestSetRemark
                        , true, contactUserInfo.GetRemarkName(), "请输入好友备注名", Android.Text.InputTypes.Null
                        , "确定", "验证语", true, "我是...", "", Android.Text.InputTypes.Null);

                }//修改好友信息
                else if (this.quickAddFBtn.Text == "更新资料")
                {
                    AlterMobileNo();
                }

            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }


        }

        /// <summary>
        /// 修改用户联系人信息
        /// </summary>
        private void AlterMobileNo()
        {
            try
            {
                var contact = (Contact)ContactInfoView.Instance().IContact;

                //最原始的保存状态
                string source = JsonHelper.GetJson<Contact>(contact);

                Intent i = ContactPersonHandleActivity.RunToAlterPersonMobileNo(this,
                    ContactPersonHandleActivity.ContactPersonHandleType.AlterContact, "更新资料",
                    "姓名", false, contact.RoleName, "请输入用户姓名", "确定", source, ContactInfoView.Instance().GroupType,
                    "手机号码", true, "请输入用户手机号码", contact.MobileNo);

                StartActivityForResult(i, AlterPersonRequestCode);

            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
        }

        /// <summary>
        /// 点击取消关注
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelFollowBtn_Click(object sender, EventArgs e)
        {
            try
            {
                var builder = new MyAltertDialogBuilder(this);
                builder.setMessage("确定取消关注此订阅号？").setTitle("温馨提示").setPositiveButton("确定")
                    .setNegativeButton("取消").setPositiveClickAction(async () =>
                {
                    try
                    {
                        var result = await MPBL.GetInstance().CancelFollowMPAsync(this.contactUserInfo.GetUserID());
                        if (result.Ret != 0)
                        {
                            throw new OperationException(result.Msg);
                        }

                        MsgToast.ShowToast(this, "已取消关注", ToastLength.Short);

                        var intent = new Intent();
                        intent.PutExtra("needFinish", true);
                        SetResult(Result.Ok, intent);

                        this.Finish();

                    }
                    catch (Exception ex)
                    {
                        MsgToast.ShowToast(this, "取消关注失败:" + ex.Message, ToastLength.Short);
                    }
                    finally
                    {
                        builder.Hide();
                    }

                }).Create().Show();
            }
            catch (Exception ex)
            {
                MsgToast.ShowToast(this, "取消关注失败:" + ex.Message, ToastLength.Short);
            }


        }

        /// <summary>
        /// 点击关注
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void followBtn_Click(object sender, EventArgs e)
        {
            try
            {
                var result = await MPBL.GetInstance().FollowMPAsync(this.contactUserInfo.GetUserID());
                if (result.Ret != 0)
                {
                    throw new OperationException(result.Msg);
                }

                MsgToast.ShowToast(this, "成功关注", ToastLength.Short);

                IntentUtil.RunPMActivity(this, contactUserInfo.GetUserID(), PMEntryType.EntryByContactDetail);

            }
            catch (Exception ex)
            {
                MsgToast.ShowToast(this, "关注失败:" + ex.Message, ToastLength.Short);
            }


        }

        /// <summary>
        /// 发送短信
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sendSMSBtn_Click(object sender, EventArgs e)
        {
            try
            {
                CommonUtils.SendSMS(this, contactUserInfo.GetMobileNO(),
                    UserBL.GetInstance().GetGlobalSetting(GlobalAppSettingKey.GetSmsInviteWordsKey()));
            }
            catch (Exception)
            {
                MsgToast.ShowToast(this, "请求失败", ToastLength.Short);
            }
        }

        /// <summary>
        /// 拨打电话
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void callPhoneBtn_Click(object sender, EventArgs e)
        {
            try
            {
                CommonUtils.CallPhone(this, contactUserInfo.GetMobileNO());
            }
            catch (Exception)
            {
                MsgToast.ShowToast(this, "请求失败", ToastLength.Short);
            }
        }

        /// <summary>
        /// 私信聊天
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sendMsgBtn_Click(object sender, EventArgs e)
        {
            try
            {
                //订阅号从私信进入时直接返回
                if (this.contactUserInfo.GetUserSourceType() == UserSourceType.MP && Intent.GetBooleanExtra("fromPm", false))
                {
                    Finish();
                }
                else
                {
                    //私信直接跳转
                    IntentUtil.RunPMActivity(this, contactUserInfo.GetUserID(), PMEntryType.EntryByContactDetail);
                }

            }
            catch (Exception)
            {
                MsgToast.ShowToast(this, "请求失败", ToastLength.Short);
            }
        }

        private void moreButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.InitMorePopData();
                menuItems = DefaultMenuItem.CreateMenuItems(this, iconList, nameList);
                if (popUtil == null)
                {
                    popUtil = new PopWindowUtil(this);
                    popUtil.InitHalfPop(this.Resources.DisplayMetrics.WidthPixels / 2, contentLayout.Width, contentLayout.Height
            , ActionBar.LayoutParams.WrapContent, global::Android.Widget.LayoutRules.AlignRight);
                    popAdapter = new DefaultMenuListAdapter(this, menuItems.SubTypeToParentType<DefaultMenuItem, IDefaultMenuItem>());
                    popUtil.halfList.Adapter = popAdapter;

                    popUtil.halfList.ItemClick += halfList_ItemClick;


                }
                else
                {
                    popAdapter.RefreshData(menuItems.SubTypeToParentType<DefaultMenuItem, IDefaultMenuItem>());
                }

                popUtil.ShowHalfPopAsDropDown(FindViewById<RelativeLayout>(Resource.Id.RelativeLayout1), 0, 0);

            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
        }

        private void InitMorePopData()
        {
            this.iconList = new List<int>();
            this.nameList = new List<string>();

            if (contactUserInfo.IsFriended())
            {
                iconList.Add(Resource.Drawable.user_detail_alter_remark);
                nameList.Add(GetString(Resource.String.alter_remark_name));
                iconList.Add(Resource.Drawable.move_black_list);
                nameList.Add(GetString(Resource.String.add_to_blacklist_str));
                iconList.Add(Resource.Drawable.personal_more_delfriend);
                nameList.Add(GetString(Resource.String.contact_detail_del_friend_str));
                iconList.Add(Resource.Drawable.personal_more_namecard);
                nameList.Add(GetString(Resource.String.contact_detail_send_card_str));
            }

            if (contactUserInfo.GetUserSourceType() == UserSourceType.FrdUser
                && contactUserInfo.GetUserFriendState() != UserFriendStatus.NonValid)
            {
                iconList.Add(Resource.Drawable.batch_invite_people);
                nameList.Add(GetString(Resource.String.alter_group_item_str));
            }

            if (contactUserInfo.GetUserFriendState() == UserFriendStatus.NonValid)
            {
                iconList.Add(Resource.Drawable.move_black_list);
                nameList.Add(GetString(Resource.String.remove_from_blacklist_str));
            }
        }

        private void halfList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                string name = menuItems[e.Position].Name;
                string title = menuItems[e.Position].Name;
                switch (title)
                {
                    case "修改备注名":
                        IntentUtil.RunToAddStringActivity(this, "修改备注名", "备注名", 11107
                            , true, contactUserInfo.GetRemarkName(), "请输入好友备注名", Android.Text.InputTypes.Null
                            , "确定", "", true, "", "", Android.Text.InputTypes.Null);

                        break;
                    case "添加好友":
                        if (contactUserInfo.GetUserFriendState() == UserFriendStatus.Pedding)
                        {
                            new MyAltertDialogBuilder(this).ShowNoCancel("您已发送过请求，请耐心等待通过验证", true);
                            return;
                        }

                        IntentUtil.RunToAddStringActivity(this, "添加好友", "备注名", ActivityRequestCode.RequestSetRemark
                            , true, contactUserInfo.GetRemarkName(), "请输入好友备注名", Android.Text.InputTypes.Null
                            , "确定", "验证语", true, "我是...", "", Android.Text.InputTypes.Null);

                        break;

                    case "删除好友":
                        //删除好友
                        new MyAltertDialogBuilder(this).ShowNoCancel("确认删除好友?", DelFriend, true);
                        break;

                    case "加入黑名单":
                        //添加黑名单
                        AddToBlack();
                        break;

                    case "移出黑名单":
                        //移除黑名单
                        RemoveBlack();
                        break;

                    case "设置好友圈分组":
                        //设置分组
                        IntentUtil.RunToSetItemGroup(this, this.contactUserInfo.GetRemarkName(), this.contactUserInfo);

                        break;
                    case "发送名片":
                        IntentUtil.RunInviteDractivity(this, DraftType.SendCard, this.contactUserInfo.GetRemarkName(),
                            this.contactUserInfo.GetUserPic(), Convert.ToString(this.contactUserInfo.GetUserID()));
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
            finally
            {
                popUtil.halfPop.Dismiss();
            }
        }

        /// <summary>
        /// 针对用户操作：拉入黑名单
        /// </summary>
        private async void AddToBlack()
        {
            MsgDialog msgDlg = null;
            try
            {
                msgDlg = MsgDialog.Builder(this);
                msgDlg.ShowProgress("正在加入黑名单中...");

                var result = await ContactBL.GetInstance().SetBlackListAsync(this.contactUserInfo.GetUserID());

                if (result.Ret != 0)
                {
                    throw new OperationException(result.Msg);
                }

                MsgToast.ShowToast(this, "成功加入黑名单", ToastLength.Short);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
            finally
            {
                msgDlg.Hide();
            }
        }

        /// <summary>
        /// 针对用户操作：移出黑名单
        /// </summary>
        private async void RemoveBlack()
        {
            MsgDialog msgDlg = null;
            try
            {
                msgDlg = MsgDialog.Builder(this);
                msgDlg.ShowProgress("正在从黑名单中移出...");

                var result = await ContactBL.GetInstance().DeleteBlackListAsync(this.contactUserInfo.GetUserID());

                if (result.Ret != 0)
                {
                    throw new OperationException(result.Msg);
                }

                MsgToast.ShowToast(this, "移出黑名单成功", ToastLength.Short);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
            finally
            {
                msgDlg.Hide();
            }
        }

        /// <summary>
        /// 加为好友
        /// </summary>
        /// <param name="remarkName"></param>
        /// <param name="requestWords"></param>
        private async void AddFriend(string remarkName, string requestWords)
        {
            MsgDialog msgDlg = null;
            try
            {
                msgDlg = MsgDialog.Builder(this);
                msgDlg.ShowProgress("正在加为好友...");

                var result = await ContactBL.GetInstance().AddUserFriendAsync(this.userId, remarkName, requestWords);

                if (result.Ret != 0)
                {
                    throw new OperationException(result.Msg);
                }

                MsgToast.Builder(this).ShowIconToast("已发送请求，请等待好友验证", MessageType.Info);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
            finally
            {
                msgDlg.Hide();
            }
        }

        /// <summary>
        /// 设置备注名
        /// </summary>
        private async void SetRemark(string remarkName)
        {
            MsgDialog msgDlg = null;
            try
            {
                msgDlg = MsgDialog.Builder(this);
                msgDlg.ShowProgress("正在设置...");

                if (!String.IsNullOrEmpty(remarkName))
                {
                    var result = await ContactBL.GetInstance().SetRemarkNameAsync(this.contactUserInfo.GetUserID(), remarkName);
                    if (result.Ret != 0)
                    {
                        throw new OperationException(result.Message);
                    }
                }

                new MyAltertDialogBuilder(this).ShowNoCancel("设置成功", true);

            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
            finally
            {
                msgDlg.Hide();
            }
        }

        private async void DelFriend()
        {
            MsgDialog msgDlg = null;
            try
            {
                msgDlg = MsgDialog.Builder(this);
                msgDlg.ShowProgress("删除好友中...");

                var result = await ContactBL.GetInstance().DelUserFriendAsync(this.userId);

                if (result.Ret != 0)
                {
                    throw new OperationException(result.Msg);
                }

                MsgToast.Builder(this).ShowIconToast("删除成功", MessageType.Succ);
                this.popUtil = null;

            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
            finally
            {
                msgDlg.Hide();
            }
        }



        #endregion

        /// <summary>
        /// 添加好友或者修改备注名回调
        /// </summary>
        /// <param name="requestCode"></param>
        /// <param name="resultCode"></param>
        /// <param name="data"></param>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            try
            {
                base.OnActivityResult(requestCode, resultCode, data);

                if (resultCode != Result.Ok)
                {
                    return;
                }

                if (requestCode == 11107)
                {
                    string remarkName = data.GetStringExtra("StringExtraReturnKey");
                    if (!String.IsNullOrEmpty(remarkName))
                    {
                        SetRemark(remarkName);
                    }

                }
                else if (requestCode == ActivityRequestCode.RequestSetRemark)
                {
                    string remarkName = data.GetStringExtra("StringExtraReturnKey"); //备注
                    string requestWords = data.GetStringExtra("StringExtraReturnKey2"); //验证语

                    AddFriend(remarkName ?? "", requestWords ?? "");
                }
                else if (requestCode == AlterPersonRequestCode)
                {
                    RefreshLocalData();
                    var contact = (Contact)ContactInfoView.Instance().IContact;
                    contact.MobileNo = contactUserInfo.GetMobileNO();
                    contact.RoleName = contactUserInfo.roleName;
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
        }

        public override void Finish()
        {
            base.Finish();
            OverridePendingTransition(Resource.Animation.back_slide_right_out, Resource.Animation.back_slide_right_in);
        }
    }
}
