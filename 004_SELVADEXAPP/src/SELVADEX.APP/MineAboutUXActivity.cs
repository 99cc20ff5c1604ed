using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using BasedComs.Droid.ToolTips;

using JG.AppCore;

using SELVADEX.BL;

namespace SELVADEX.APP
{
    [Activity( ScreenOrientation=ScreenOrientation.Portrait,
        Label = "My Activity" )]
    public class MineAboutUXActivity : BaseProtectedActivity
    {
        private ImageView ucIcon;
        private HomeButton homeBtn;
        private TextView AppVerText;

        private LinearLayout selvadexCopyRight;
        private LinearLayout insightCopyRight;

        /// <summary>
        /// Tap-run state for AppLoGoClick: _clickDT1 is the time of the run's first tap, and
        /// _clickCnt is the number of taps counted in that run.
        /// </summary>
        private DateTime _clickDT1;
        private DateTime _clickDT2;
        private int _clickCnt;

        #region 重写方法

        protected override void OnCreate( Bundle bundle )
        {
            try
            {
                base.OnCreate( bundle );
                this.SetContentView( Resource.Layout.mine_about_ux );
                InitView();
            }
            catch ( Exception ex )
            {
                new BasedComs.Droid.ToolTips.MyAltertDialogBuilder( this ).ShowNoCancel( "初始化错误!", () => { this.Finish(); } );
            }
        }

        protected override long GetPageId()
        {
            return 4000009;
        }

        #endregion

        #region 初始化

        public void InitView()
        {
            ucIcon = FindViewById<ImageView>( Resource.Id.minea_uxicon );
            // The icon and the three rows share Layout_Click, which dispatches on the sender's Id.
            ucIcon.Click += Layout_Click;

            TextView appChenx = FindViewById<TextView>( Resource.Id.minea_appvers );
            appChenx.Text = CommonUtils.GetAppVersion( this );

            RelativeLayout clickHelpLayout = FindViewById<RelativeLayout>( Resource.Id.minea_help );
            clickHelpLayout.Click += Layout_Click;

            RelativeLayout clickShareLayout = FindViewById<RelativeLayout>( Resource.Id.minea_share );
            clickShareLayout.Click += Layout_Click;

            RelativeLayout clickClauseLayout = FindViewById<RelativeLayout>( Resource.Id.minea_clause );
            clickClauseLayout.Click += Layout_Click;

            homeBtn = FindViewById<HomeButton>( Resource.Id.ab_home );
            homeBtn.Click += ( sender, e ) => { this.Finish(); };
            homeBtn.TitleString = GetString( Resource.String.label_about );
            
            selvadexCopyRight = FindViewById<LinearLayout>( Resource.Id.minea_selvadex_cpogright );
            insightCopyRight = FindViewById<LinearLayout>( Resource.Id.minea_insight_copyright );
            if ( AppData.IsSELVADEX() )
            {
                selvadexCopyRight.Visibility = ViewStates.Visible;
                insightCopyRight.Visibility = ViewStates.Gone;
            }
            else
            {
                selvadexCopyRight.Visibility = ViewStates.Gone;
                insightCopyRight.Visibility = ViewStates.Visible;
            }
        }

        #endregion

        #region 事件

        private void Layout_Click( object sender, EventArgs e )
        {
            try
            {
                View v = ( View )sender;
                if ( v.Id == Resource.Id.minea_uxicon )
                {
                    AppLoGoClick();
                }
                else if ( v.Id == Resource.Id.minea_help )
                {
                    ClickToWebView( "/d/help.html" );
                }
                else if ( v.Id == Resource.Id.minea_share )
                {
                    // The minea_share row starts the update check.
                    HandleCheckUpdate();
                }
                else if ( v.Id == Resource.Id.minea_clause )
                {
                    ClickToWebView( "/d/agreement.html" ); ;
                }
            }
            catch ( Exception ex )
            {
                MsgToast.Builder( this ).ShowIconToast( ExceptionUtil.GetExceptionMsg( ex ), MessageType.Info );
            }
        }

        private void AppLoGoClick()
        {
            // A run restarts when a tap comes more than 1500 ms after the run's first tap, not
            // after the previous tap. The very first tap always restarts, because _clickDT1 starts
            // at DateTime's default. For example, taps at 0, 0.3, 0.6, 0.9 and 1.2 s reach 5 and
            // save the log. A sixth tap at 1.4 s is still inside the window, so the count goes
            // from 0 to 1.
            _clickDT2 = DateTime.Now;
            if ( ( _clickDT2 - _clickDT1 ).TotalMilliseconds > 1500 )
            {
                _clickDT1 = _clickDT2;
                _clickCnt = 1;
            }
            else
            {
                _clickCnt++;
            }

            if ( _clickCnt >= 5 )
            {
                _clickCnt = 0;
                FileUtil.SaveLogToSDCard( this );
            }
        }

        public void ClickToWebView( string preUrl )
        {
            try
            {
                // Joins a fixed site root with the given path, such as "/d/help.html". Errors are
                // toasted here as well as in the caller.
                IntentUtil.RunToInnerBrowser( this, "http://www.school-portal.example" + preUrl, "1", "0" );
            }
            catch ( Exception ex )
            {
                MsgToast.Builder( this ).ShowIconToast( ExceptionUtil.GetExceptionMsg( ex ), MessageType.Info );
            }
        }

        #endregion

        #region 更新逻辑

        /// <summary>
        /// This is async void, so callers cannot await it. Every failure is caught below and shown
        /// as a toast, including a nonzero Ret, which is turned into an OperationException carrying
        /// the server's message.
        /// </summary>
        async void HandleCheckUpdate()
        {
            try
            {
                var apiResult = await SystemBL.GetInstance().GetAppVerAsync( DeviceType.Android, Util.AppVer( this ), false );
                if ( apiResult.Ret != 0 )
                {
                    throw new OperationException( apiResult.Msg );
                }

                // Below MinAppVer the update is mandatory, below CurAppVer it is offered, and
                // otherwise the version is reported as current. For example, with installed "2.1",
                // minimum "2.0.5" and current "2.2", the first compare is positive and the second
                // is negative, so AggestUpdate runs.
                AppVer AppVer = apiResult.Data;

                // m小于min，强制更新
                if ( CompareVersion( Util.AppVer( this ), AppVer.MinAppVer ) < 0 )
                {
                    ForceUpdate( AppVer );
                }
                else if ( CompareVersion( Util.AppVer( this ), AppVer.CurAppVer ) < 0 )
                {
                    AggestUpdate( AppVer );
                }
                else
                {
                    MsgToast.ShowToast( this, "当前版本已是最新", ToastLength.Short );
                }
            }
            catch ( Exception ex )
            {
                MsgToast.ShowToast( this, ex.Message, ToastLength.Short );
            }
        }

        /// <summary>
        /// Compares dot-separated versions segment by segment and pads the shorter one with "0", so
        /// "1.2" equals "1.2.0". "1.2.10" is greater than "1.2.9" because 10 and 9 parse as
        /// numbers. When a pair of segments does not both parse as long, it falls back to ordinal
        /// string order, so "1.2b" is greater than "1.2a". Null is treated as "". The method
        /// returns the first nonzero segment comparison, or 0.
        /// </summary>
        private static int CompareVersion( string a, string b )
        {
            string[] pa = ( a ?? "" ).Split( '.' );
            string[] pb = ( b ?? "" ).Split( '.' );
            int n = Math.Max( pa.Length, pb.Length );
            for ( int i = 0; i < n; i++ )
            {
                string sa = i < pa.Length ? pa[i] : "0";
                string sb = i < pb.Length ? pb[i] : "0";
                long na, nb;
                int c = long.TryParse( sa, out na ) && long.TryParse( sb, out nb ) ? na.CompareTo( nb ) : String.CompareOrdinal( sa, sb );
                if ( c != 0 )
                {
                    return c;
                }
            }
            return 0;
        }

        private void ForceUpdate( AppVer appVer )
        {
            // Sets the user setting ChecUpdateAgain to "0" and builds the body from
            // MinVerUpdateWords, with literal \n sequences turned into line breaks. Both buttons
            // lead to ForceUpdateAction, and the first opens AppDownloadUrl before doing so.
            BL.UserBL.GetInstance().SetUserSetting( "ChecUpdateAgain", "0" );
            new MyAltertDialogBuilder( this ).Show(
                "发现新版本",
                 appVer.MinVerUpdateWords.Replace( "\\n", "\n" ),
                 "立即更新",
                 "以后再说", () =>
                 {
                     CommonUtils.LinkToDownLoad( this, appVer.AppDownloadUrl );
                     ForceUpdateAction( appVer );
                 }, () =>
                 {
                     ForceUpdateAction( appVer );
                 }, true );
        }

        async void ForceUpdateAction( AppVer appVer )
        {
            try
            {
                var deviceToken = AppData.Main.APNSDeviceToken;
                // UserID falls back to XGPushBindService.UserID when CurrUser.UserID is 0.
                PushBind pushOpEntity = new PushBind
                {
                    UserID = AppData.Main.CurrUser.UserID == 0 ? XGPushBindService.UserID : AppData.Main.CurrUser.UserID,
                    DeviceSN = Util.DeviceUUID( this ),
                    DeviceType = DeviceType.Android,
                    PushUserID = deviceToken
                };
                // The server-side unbind is awaited before the local unbind service starts. Any
                // exception skips the rest of the try and is discarded, and the finally block
                // still logs out.
                await PushBL.GetInstance().PushUnBindAsync( pushOpEntity );
                //推送服务解绑
                XGPushBindService.StartUnBindService( this );
            }
            catch
            {
            }
            finally
            {
                // The user code is read from UserToken before Logout runs and is then passed to
                // the login activity. With no token, it stays empty.
                var userCode = "";
                if ( AppData.Main.UserToken != null )
                {
                    userCode = AppData.Main.UserToken.UserCode;
                }

                BL.UserBL.GetInstance().Logout( false, "", true );
                // ClearTop closes the activities above an existing login activity in the task, and
                // this page then finishes itself.
                IntentUtil.RunToLoginActivity( this, userCode, "", "", ActivityFlags.ClearTop );
                this.Finish();
            }
        }

        private void AggestUpdate( AppVer appVer )
        {
            // Same dialog as ForceUpdate, but with no second action. Only the update button
            // proceeds, and it too goes through ForceUpdateAction after starting the download.
            BL.UserBL.GetInstance().SetUserSetting( "ChecUpdateAgain", "0" );
            new MyAltertDialogBuilder( this ).Show(
                "发现新版本",
                 appVer.MinVerUpdateWords.Replace( "\\n", "\n" ),
                 "立即更新",
                 "以后再说", () =>
                 {
                     CommonUtils.LinkToDownLoad( this, appVer.AppDownloadUrl );
                     ForceUpdateAction( appVer );
                 }, null, true
                 );
        }

        #endregion

        public override void Finish()
        {
            // Applies the closing transition after base.Finish, both for the home button and for
            // ForceUpdateAction.
            base.Finish();
            this.OverridePendingTransition( Resource.Animation.activity_close_enter, Resource.Animation.activity_close_exit );
        }
    }
}
