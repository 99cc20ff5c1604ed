/*
 * An account-and-password page whose exported click handler opens MineDetailAlterPsdActivity,
 * MineDetailAlterCodeActivity or MineDetailYinsiActivity. The user-code row is shown only while
 * the current user has no user code. It is launched for a result, so a successful return hides the
 * row without reloading the page. Finish plays the closing transition for every exit.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Views;
using Android.Widget;

using Java.Interop;

using BasedComs.Droid.ToolTips;

using JG.AppCore;

using SELVADEX.BL;

namespace SELVADEX.APP
{
    [Activity( ScreenOrientation = ScreenOrientation.Portrait )]
    public class MineDetailAccAndPsdActivity : BaseProtectedActivity
    {
        #region 控件

        /// <summary>
        /// This request code links a result in OnActivityResult to the MineDetailAlterCodeActivity
        /// launch. Results for any other request code are ignored.
        /// </summary>
        private const int AlterUserCode = 4044;

        TextView ucCodeText = null;
        RelativeLayout uxCodeLayout = null;

        #endregion

        #region 生命周期

        protected override void OnCreate( Android.OS.Bundle savedInstanceState )
        {
            try
            {
                base.OnCreate( savedInstanceState );

                SetContentView( Resource.Layout.mine_detail_of_account_psd );
                FindViews();
            }
            catch ( Exception ex )
            {
                new BasedComs.Droid.ToolTips.MyAltertDialogBuilder( this ).ShowNoCancel( "初始化错误!", () => { this.Finish(); } );
            }
        }

        #endregion

        #region 组件初始化

        private void FindViews()
        {
            ucCodeText = FindViewById<TextView>( Resource.Id.minead_ucodetext );
            uxCodeLayout = FindViewById<RelativeLayout>( Resource.Id.minead_ucodelayout );

            // A null or empty UserCode shows the row so that a code can be set. Once a code
            // exists, the row is Gone and cannot be tapped.
            if ( string.IsNullOrEmpty( AppData.Main.CurrUser.UserCode ) )
            {
                uxCodeLayout.Visibility = ViewStates.Visible;
            }
            else
            {
                uxCodeLayout.Visibility = ViewStates.Gone;
            }
        }

        #endregion

        #region 控件事件入口 & 方法

        /// <summary>
        /// Called by name from layout onClick attributes through [Export]. It branches on the view
        /// Id and turns exceptions into a toast.
        /// </summary>
        [Export]
        public void view_Click( View v )
        {
            try
            {
                if ( v.Id == Resource.Id.ab_home )
                {
                    Finish();
                }
                else if ( v.Id == Resource.Id.minead_passwordtext )
                {
                    Intent intent = new Intent( this, typeof( MineDetailAlterPsdActivity ) );
                    this.StartActivity( intent );
                    this.OverridePendingTransition( Resource.Animation.activity_open_enter, Resource.Animation.activity_open_exit );
                }
                else if ( v.Id == Resource.Id.minead_ucodelayout )
                {
                    Intent intent = new Intent( this, typeof( MineDetailAlterCodeActivity ) );
                    // Unlike the other two screens, this one is started for a result, because this
                    // page needs to know whether the code was set.
                    StartActivityForResult( intent, AlterUserCode );
                    this.OverridePendingTransition( Resource.Animation.activity_open_enter, Resource.Animation.activity_open_exit );
                }
                else if ( v.Id == Resource.Id.minead_yinsitext )
                {
                    Intent intent = new Intent( this, typeof( MineDetailYinsiActivity ) );
                    this.StartActivity( intent );
                    this.OverridePendingTransition( Resource.Animation.activity_open_enter, Resource.Animation.activity_open_exit );
                }
            }
            catch ( Exception ex )
            {
                MsgToast.Builder( this ).ShowIconToast( ExceptionUtil.GetExceptionMsg( ex ), MessageType.Info );
            }
        }

        protected override void OnActivityResult( int requestCode, Result resultCode, Intent data )
        {
            try
            {
                base.OnActivityResult( requestCode, resultCode, data );

                // A cancelled or other non-Ok result leaves the row as it is.
                if ( resultCode != Result.Ok )
                {
                    return;
                }

                if ( requestCode == AlterUserCode )
                {
                    // Hides the row locally on success instead of rereading CurrUser.UserCode.
                    uxCodeLayout.Visibility = ViewStates.Gone;
                }

            }
            catch ( Exception ex )
            {
                MsgToast.Builder( this ).ShowIconToast( ExceptionUtil.GetExceptionMsg( ex ), MessageType.Info );
            }
        }

        #endregion

        #region 基类方法

        public override void Finish()
        {
            base.Finish();
            this.OverridePendingTransition( Resource.Animation.activity_close_enter, Resource.Animation.activity_close_exit );
        }

        #endregion
    }
}
