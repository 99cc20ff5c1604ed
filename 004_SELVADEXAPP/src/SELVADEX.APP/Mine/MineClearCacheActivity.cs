/*
 * Offers three cache-clearing actions, for chat records, the image cache and everything, each
 * started from a row wired in FindViews. Each handler shows a progress dialog, runs the matching
 * PBBL clear method on a new thread, and then posts the result toast and the dialog dismissal back
 * to the UI thread. Clearing everything also logs the user out once it succeeds. The home button
 * and Finish close the page with the closing transition.
 */
using System;
using System.Threading;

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
    [Activity( ScreenOrientation = ScreenOrientation.Portrait,
        Label = "My Activity" )]
    public class MineClearCacheActivity : BaseProtectedActivity
    {
        #region 控件

        HomeButton homeBtn;
        RelativeLayout clearMsg;
        RelativeLayout clearPic;
        RelativeLayout clearAll;

        #endregion

        #region 重写方法

        protected override void OnCreate( Bundle bundle )
        {
            try
            {
                base.OnCreate( bundle );
                this.SetContentView( Resource.Layout.mine_activity_clearcache );
                FindViews();
            }
            catch ( Exception ex )
            {
                // A failure during base setup, layout inflation or view lookup leaves the page
                // unusable. The dialog therefore has no cancel option, and its only action
                // finishes the activity.
                new BasedComs.Droid.ToolTips.MyAltertDialogBuilder( this ).ShowNoCancel( "初始化错误!", () => { this.Finish(); } );
            }
        }

        protected override long GetPageId()
        {
            return 4000008;
        }

        #endregion

        #region 初始化

        private void FindViews()
        {
            homeBtn = FindViewById<HomeButton>( Resource.Id.ab_home );
            homeBtn.Click += ( sender, e ) => { this.Finish(); };
            clearMsg = FindViewById<RelativeLayout>( Resource.Id.minea_cleamsglay );
            clearMsg.Click += clearMsg_Click;
            clearPic = FindViewById<RelativeLayout>( Resource.Id.minea_clearpiclay );
            clearPic.Click += clearPic_Click;
            clearAll = FindViewById<RelativeLayout>( Resource.Id.minea_clearalllay );
            clearAll.Click += clearAll_Click;
        }

        #endregion

        #region 事件方法

        private void clearAll_Click( object sender, System.EventArgs e )
        {
            try
            {
                // The dialog is built and shown on the UI thread before the worker starts. The
                // worker captures it so the finally block can hide it.
                MsgDialog msgDialog = MsgDialog.Builder( this );
                msgDialog.ShowProgress( "正在清除所有记录..." );

                // ClearAllCache runs off the UI thread so the progress dialog stays responsive.
                // Every UI call made from the worker goes through RunActionOnUIThread.
                Thread tmp = new Thread( () =>
                {
                    try
                    {
                        PBBL.GetInstance().ClearAllCache();

                        AppUtil.RunActionOnUIThread( this, () =>
                        {
                            MsgToast.ShowToast( this, "清除所有记录成功", ToastLength.Short );
                            // Logout sits in the same UI action as the success toast, so it runs
                            // only when ClearAllCache returned without throwing.
                            UserBL.GetInstance().Logout( false, "", true );
                        } );
                    }
                    catch ( Exception ex )
                    {
                        AppUtil.RunActionOnUIThread( this, () =>
                        {
                            MsgToast.Builder( this ).ShowIconToast( ExceptionUtil.GetExceptionMsg( ex ), MessageType.Info );
                        } );
                    }
                    finally
                    {
                        // The finally block hides the dialog whether clearing succeeded or threw.
                        // It is posted after the success or error action.
                        AppUtil.RunActionOnUIThread( this, () =>
                        {
                            msgDialog.Hide();
                        } );
                    }

                } );
                // Start returns immediately. The outer catch covers only building the dialog and
                // starting the thread, while errors inside the worker are handled by the worker's
                // own try.
                tmp.Start();
            }
            catch ( Exception ex )
            {
            }
        }

        private void clearPic_Click( object sender, System.EventArgs e )
        {
            try
            {
                MsgDialog msgDialog = MsgDialog.Builder( this );
                msgDialog.ShowProgress( "正在清除图片缓存..." );

                Thread tmp = new Thread( () =>
                {
                    try
                    {
                        // Same flow as clearAll_Click, but without logout: only the image cache is
                        // cleared and the session continues.
                        PBBL.GetInstance().ClearImageCache();

                        AppUtil.RunActionOnUIThread( this, () =>
                        {
                            MsgToast.ShowToast( this, "清除图片缓存成功", ToastLength.Short );
                        } );
                    }
                    catch ( Exception ex )
                    {
                        AppUtil.RunActionOnUIThread( this, () =>
                        {
                            MsgToast.Builder( this ).ShowIconToast( ExceptionUtil.GetExceptionMsg( ex ), MessageType.Info );
                        } );
                    }
                    finally
                    {
                        AppUtil.RunActionOnUIThread( this, () =>
                        {
                            msgDialog.Hide();
                        } );
                    }

                } );
                tmp.Start();
            }
            catch ( Exception ex )
            {
            }
        }

        private void clearMsg_Click( object sender, System.EventArgs e )
        {
            try
            {
                MsgDialog msgDialog = MsgDialog.Builder( this );
                msgDialog.ShowProgress( "正在清除聊天记录..." );

                Thread tmp = new Thread( () =>
                {
                    try
                    {
                        // Clears only the chat history, and the user stays logged in.
                        PBBL.GetInstance().ClearTalkCache();

                        AppUtil.RunActionOnUIThread( this, () =>
                        {
                            MsgToast.ShowToast( this, "清除聊天记录成功", ToastLength.Short );
                        } );
                    }
                    catch ( Exception ex )
                    {
                        AppUtil.RunActionOnUIThread( this, () =>
                        {
                            MsgToast.Builder( this ).ShowIconToast( ExceptionUtil.GetExceptionMsg( ex ), MessageType.Info );
                        } );
                    }
                    finally
                    {
                        AppUtil.RunActionOnUIThread( this, () =>
                        {
                            msgDialog.Hide();
                        } );
                    }

                } );
                tmp.Start();
            }
            catch ( Exception ex )
            {
            }
        }

        #endregion

        #region 基类方法

        public override void Finish()
        {
            // The closing animation is applied after base.Finish so that every exit, including the
            // home button, uses the same transition.
            base.Finish();
            this.OverridePendingTransition( Resource.Animation.activity_close_enter, Resource.Animation.activity_close_exit );
        }

        #endregion
    }
}
