/*
 * Shows the current user's avatar, name and user code, the app version with its environment
 * suffix, and an unread badge for the WDLY (leave-message) menu key, and sends taps on the page's
 * rows to other screens, the points web page or logout. OnCreate finds the views, fills them
 * through InitDatas and subscribes to two singleton events, and OnDestroy removes the same two
 * handlers. A user-update event refreshes the views at once when the page is visible. Otherwise it
 * sets isNeedFresh, so that OnResume refreshes once later.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics.Drawables;
using Android.Graphics;

using Java.Interop;

using BasedComs;
using BasedComs.Droid;
using BasedComs.Droid.ToolTips;
using BasedComs.Droid.Managers;

using JG.AppCore;

using SELVADEX.BL;

namespace SELVADEX.APP
{
    [Activity( ScreenOrientation = ScreenOrientation.Portrait )]
    public class MineActivity : BaseActivity
    {
        ImageView myIcon = null;
        TextView myLeaveUnread = null;
        TextView myName = null;
        TextView myUxCode = null;

        TextView banbenNoText = null;

        #region 生命周期

        protected override void OnCreate( Bundle savedInstanceState )
        {
            try
            {
                base.OnCreate( savedInstanceState );

                SetContentView( Resource.Layout.mine_layout );
                // FindViews must run before InitDatas, because InitDatas writes into the view
                // fields that FindViews assigns.
                FindViews();
                InitDatas();

                // Both publishers are process-wide singletons, so these subscriptions would
                // outlive the activity unless removed. Each += here has a matching -= in
                // OnDestroy.
                UserBL.GetInstance().UserUpdated += MineActivity_UserUpdated;
                UnReadCountBL.GetInstance().OnMenuUnReadCountChanged += MineActivity_OnMenuUnReadCountChanged;
            }
            catch ( Exception ex )
            {
                MsgToast.Builder( this ).ShowIconToast( ExceptionUtil.GetExceptionMsg( ex ), MessageType.Info );
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            UserBL.GetInstance().UserUpdated -= MineActivity_UserUpdated;
            UnReadCountBL.GetInstance().OnMenuUnReadCountChanged -= MineActivity_OnMenuUnReadCountChanged;
        }

        protected override void OnResume()
        {
            base.OnResume();

            // isNeedFresh is set by MineActivity_UserUpdated when a user change arrives while the
            // page is hidden. It is cleared before InitDatas so that one pending change causes
            // exactly one refresh.
            if ( isNeedFresh )
            {
                isNeedFresh = false;
                this.InitDatas();
            }
        }

        #endregion

        #region 组件初始化

        private void FindViews()
        {
            myIcon = this.FindViewById<ImageView>( Resource.Id.minea_icon );
            myName = this.FindViewById<TextView>( Resource.Id.minea_name );
            myUxCode = this.FindViewById<TextView>( Resource.Id.minea_uxcode );

            banbenNoText = FindViewById<TextView>( Resource.Id.minea_vc );

            // The points row is visible only when AppData.IsSELVADEX() is true. Otherwise it is
            // Gone, so its branch in OnView_Click cannot be reached by tapping it.
            RelativeLayout myPointsLayout = FindViewById<RelativeLayout>( Resource.Id.mines_jifenlayout );
            if ( AppData.IsSELVADEX() )
            {
                myPointsLayout.Visibility = ViewStates.Visible;
            }
            else
            {
                myPointsLayout.Visibility = ViewStates.Gone;
            }
            myLeaveUnread = FindViewById<TextView>( Resource.Id.minea_leaveunretext );
        }

        private void InitDatas()
        {
            // Reads AppData.Main.CurrUser at call time, so a later call picks up updated values.
            // It is called from OnCreate, OnResume and the user-update handler.
            ImageLoaderManager.Instance().LoadAvatar( this.myIcon, AppData.Main.CurrUser.HeadPic );
            myName.Text = AppData.Main.CurrUser.UserName;
            myUxCode.Text = string.Format( "{0}:{1}", "优信号", AppData.Main.CurrUser.UserCode );

            banbenNoText.Text = CommonUtils.GetAppVersion( this ) + AppData.Main.AppEnvDesc;

            // 我的留言
            int unread = UnReadCountBL.GetInstance().GetMenuUnreadCount( PushUnReadKey.WDLY.ToString() );
            // Seeds the badge from the stored count for the WDLY key. Later changes arrive through
            // MineActivity_OnMenuUnReadCountChanged.
            AppUtil.HandleUnreadCountEvent( myLeaveUnread, unread, 1 );
        }

        #endregion

        #region 控件事件入口 & 方法

        /// <summary>
        /// [Export] exposes this method to Java by name, so layout onClick attributes can call it.
        /// It dispatches on the clicked view's Id, and any exception from a branch is shown as a
        /// toast.
        /// </summary>
        [Export]
        public void OnView_Click( View v )
        {
            try
            {
                // The profile row and the header row open the same detail screen.
                if ( v.Id == Resource.Id.minea_rl )
                {
                    MineIntentUtil.RunToMineDetailAcitivity( this );
                }
                else if ( v.Id == Resource.Id.minehead_rl )
                {
                    MineIntentUtil.RunToMineDetailAcitivity( this );
                }
                else if ( v.Id == Resource.Id.mines_rolelayout )
                {
                    MineIntentUtil.RunToRoleManagerAcitivity( this, GetString( Resource.String.role_manage ), true );
                }
                else if ( v.Id == Resource.Id.mines_push )
                {
                    MineIntentUtil.RunToMineMsgSettingAcitivity( this );
                }
                else if ( v.Id == Resource.Id.mines_jifenlayout )
                {
                    var httphead = AppData.Main.PreUrl.IndexOf( "://" );
                    var startUrl = AppData.Main.PreUrl.Substring( 0, AppData.Main.PreUrl.IndexOf( "/", httphead + 3 ) );

                    string shopUrl = startUrl + "/exthtml5/points/index.htm?AccessToken=" + AppData.Main.UserToken.Token;
                    IntentUtil.RunToInnerBrowser( this, shopUrl, false, 4000004L, "1", "0" );
                }
                else if ( v.Id == Resource.Id.mines_leaverlayout )
                {
                    IntentUtil.RunToLeaveActivity( this );
                    // 清除我的留言未读计数
                    if ( myLeaveUnread.Visibility == ViewStates.Visible )
                    {
                        // The count is cleared only while the badge is visible, so a tap with
                        // nothing unread does not call UnReadCountBL.
                        UnReadCountBL.GetInstance().ClearMenuUnReadCount( PushUnReadKey.WDLY.ToString() );
                    }
                }
                else if ( v.Id == Resource.Id.mines_collectionlayout )
                {
                    IntentUtil.RunToCollectionActivity( this );
                }
                else if ( v.Id == Resource.Id.mine_draft )
                {
                    IntentUtil.RunToDraftActivity( this, 0, 0 );
                }
                else if ( v.Id == Resource.Id.mines_clearalllayout )
                {
                    Intent intent = new Intent( this, typeof( MineClearCacheActivity ) );
                    this.StartActivity( intent );
                    this.OverridePendingTransition( Resource.Animation.activity_open_enter, Resource.Animation.activity_open_exit );
                }
                else if ( v.Id == Resource.Id.mines_aboutlayout )
                {
                    MineIntentUtil.RunToAboutUxActivity( this );
                }
                else if ( v.Id == Resource.Id.mine_logintv )
                {
                    UserBL.GetInstance().Logout( true, "", true );
                }

            }
            catch ( Exception ex )
            {
                MsgToast.Builder( this ).ShowIconToast( ExceptionUtil.GetExceptionMsg( ex ), MessageType.Info );
            }
        }

        #endregion

        #region 重写方法

        /// <summary>
        /// Returns false for every key without calling base, so this activity handles no key press
        /// itself and reports each one as unhandled.
        /// </summary>
        public override bool OnKeyDown( [GeneratedEnum] Keycode keyCode, KeyEvent e )
        {
            return false;
        }

        #endregion

        #region bl 事件处理

        private void MineActivity_OnMenuUnReadCountChanged( object sender, SELVADEX.BL.MenuUnReadCountChangedEventArgs e )
        {
            // Views must be touched on the UI thread, so the badge update is posted through
            // RunActionOnUIThread. Only the WDLY key is handled here, and failures go to
            // Util.ReportMsg instead of a toast.
            AppUtil.RunActionOnUIThread( this, () =>
            {
                try
                {
                    if ( e.MenuKey == PushUnReadKey.WDLY.ToString() )
                    {
                        AppUtil.HandleUnreadCountEvent( myLeaveUnread, e.UnReadCount, 1 );
                    }
                }
                catch ( Exception ex )
                {
                    Util.ReportMsg( "MineActivity-未读数异常：我的留言未读->" + ex.Message );
                }
            } );
        }

        private void MineActivity_UserUpdated( object sender, UserEventArgs e )
        {
            // Updates for any user other than the logged-in one are ignored.
            if ( e.UserID != AppData.Main.CurrUser.UserID )
            {
                return;
            }

            AppUtil.RunActionOnUIThread( this, () =>
            {
                try
                {
                    // isVisiable and isNeedFresh are inherited state. A visible page refreshes
                    // now, and a hidden one defers the refresh to OnResume.
                    if ( this.isVisiable )
                    {
                        InitDatas();
                    }
                    else
                    {
                        this.isNeedFresh = true;
                    }
                }
                catch ( Exception )
                {
                }
            } );

            // Runs on the event's own thread, outside the UI action and regardless of visibility.
            // It tells ContactBL, with a null sender, that the current user's friend data changed.
            ContactBL.GetInstance().SetOnUserFriendChanged( null, new UserFriendChangedArgs( AppData.Main.CurrUser.UserID ) );
        }

        #endregion
    }
}
