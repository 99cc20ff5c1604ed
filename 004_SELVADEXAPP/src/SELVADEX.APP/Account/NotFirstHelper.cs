/*
 * Runs the app's startup loading on a background thread and then sends the activity to either the
 * home screen or the login screen. Loading starts a thread running LoadingHandle, which loads the
 * stored token and reports the outcome as a HomeWhat, LoginWhat or ExceptionWhat message to
 * mHandler. HandleMsg acts on that message on the handler's thread, may wait out a minimum display
 * time, and then finishes the activity. The two methods share isLoading and reTryCnt.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using SELVADEX.BL;
using JG.AppCore;

namespace SELVADEX.APP {
    public class NotFirstHelper {
        private const int HomeWhat = 1;
        private const int LoginWhat = 2;
        private const int ExceptionWhat = 3;
        private const double AdsShowTime = 2100;//单位毫秒

        private Activity activity;
        private Handler mHandler;
        /// <summary>
        /// The minimum display time is measured from construction. For example, if a message
        /// arrives 800 ms in, navigation is delayed by 2100 - 800 = 1300 ms.
        /// </summary>
        private DateTime startTime = DateTime.Now;
        private bool isLoading;
        private System.Threading.Thread loadingThread;
        private bool hasAds;
        private int reTryCnt;

        public NotFirstHelper(Activity activity) {
            this.activity = activity;
            // A Handler built without a Looper binds to the constructing thread's looper, so
            // HandleMsg runs there rather than on the loading thread.
            mHandler= new Handler(HandleMsg);
        }

        private void HandleMsg(Message msg) {
            double timeSpan;
            try {
                switch (msg.What) {
                    case HomeWhat:
                        // The display-time wait applies only when hasAds is true; otherwise
                        // navigation happens at once.
                        if (hasAds) {
                            timeSpan = (DateTime.Now - startTime).TotalMilliseconds;
                            if (timeSpan < AdsShowTime) {
                                mHandler.PostDelayed(() => {
                                    IntentUtil.StartHomeActivity(activity);
                                    XGPushBindService.StartBindService(activity);
                                }, (long)(AdsShowTime - timeSpan));
                                return;
                            }
                        }
                        IntentUtil.StartHomeActivity(activity);
                        XGPushBindService.StartBindService(activity);
                        break;
                    case LoginWhat:
                        if (hasAds) {
                            timeSpan = (DateTime.Now - startTime).TotalMilliseconds;
                            if (timeSpan < AdsShowTime) {
                                mHandler.PostDelayed(() => {
                                    var data = msg.Data;
                                    IntentUtil.RunToLoginActivity(activity, data);
                                }, (long)(AdsShowTime - timeSpan));
                                return;
                            }
                        }
                        var bundle = msg.Data;
                        IntentUtil.RunToLoginActivity(activity, bundle);
                        break;
                    // ExceptionWhat and any unrecognised message code both fall through to a login
                    // screen with empty fields and ClearTop.
                    case ExceptionWhat:
                    default:
                        if (hasAds) {
                            timeSpan = (DateTime.Now - startTime).TotalMilliseconds;
                            if (timeSpan < AdsShowTime) {
                                mHandler.PostDelayed(() => {
                                    IntentUtil.RunToLoginActivity(activity, "", "", "", ActivityFlags.ClearTop);
                                }, (long)(AdsShowTime - timeSpan));
                                return;
                            }
                        }
                        IntentUtil.RunToLoginActivity(activity, "", "", "", ActivityFlags.ClearTop);
                        break;
                }
            } catch (Exception) {
                // If navigation itself throws, the same empty login screen is opened as a
                // fallback.
                IntentUtil.RunToLoginActivity(activity, "", "", "", ActivityFlags.ClearTop);
            } finally {
                // The finally block also runs after the early returns above. The activity is
                // finished immediately, while the posted delayed navigation still runs later
                // through the captured activity.
                isLoading = false;
                activity.Finish();
            }
        }

        public void Loading() {
            // A second call is ignored while a previous load is still marked as in progress.
            if (isLoading) {
                return;
            }
            loadingThread = new System.Threading.Thread(LoadingHandle);
            loadingThread.Start();
        }

        private async void LoadingHandle() {
            try {
                isLoading = true;
                UserAccessToken access = UserBL.GetInstance().InitAndLoadAppData();
                // The home path is taken only with a non-empty token on a run that is not the
                // first. First-run data is awaited before HomeWhat is sent.
                if (access != null && !string.IsNullOrEmpty(access.Token) && UserBL.GetInstance().IsFirstRun() == false) {
                    await UserBL.GetInstance().GetFirstRunData(AppData.Main.CurrUser.UserID, DeviceType.Android, JG.AppCore.Util.AppVer(activity), false);
                    mHandler.SendEmptyMessage(HomeWhat);
                } else {
                    // When no token record exists, the bundle stays null and login opens without
                    // prefilled credentials.
                    Bundle bundle = null;
                    if (access != null) {
                        bundle = new Bundle();
                        bundle.PutString("UserNameKey", access.UserCode);
                        bundle.PutString("PasswordKey", access.Password);
                    }
                    Message msg = Message.Obtain(null, LoginWhat);
                    msg.Data = bundle;
                    mHandler.SendMessage(msg);
                }
            } catch (JG.AppCore.SQLite.SQLiteException ex) {
                // A database error gets one retry on the same thread. A second failure sends
                // ExceptionWhat and resets the counter to 0, so a later Loading call gets one
                // retry again.
                if (reTryCnt == 0) {
                    JG.AppCore.Util.LogException("GuidActivity启动出现异常_数据库异常_重试：", ex);
                    reTryCnt++;
                    LoadingHandle();
                } else {
                    mHandler.SendEmptyMessage(ExceptionWhat);
                    JG.AppCore.Util.LogException("GuidActivity启动出现异常_数据库异常_重试之后再次异常：", ex);
                    reTryCnt = 0;
                }
            } catch (Exception ex) {
                JG.AppCore.Util.LogException("GuidActivity启动出现异常：", ex);
                mHandler.SendEmptyMessage(ExceptionWhat);
            }
        }
    }
}
