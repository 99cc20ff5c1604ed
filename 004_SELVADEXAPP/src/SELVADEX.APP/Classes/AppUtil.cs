/*
 * Static helpers shared by the app's screens: error and custom-event reporting through Tencent's
 * StatService, posting work to an Activity's UI thread, a Baidu location request and result
 * handler, view-state helpers for loading, errors, badges and buttons, and a session check. The
 * location pair forms a cycle: RequestBDLoaction configures and starts the client, and
 * HandleBDLocation stores the fix in user settings, stops the client and queues an upload on the
 * thread pool. None of the helpers keeps state of its own; each acts only on the objects passed
 * in.
 */
using System;
using System.Threading;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;

using Java.Util;

using SELVADEX.BL;
using JG.AppCore;

using Com.Tencent.Stat;
using Com.Baidu.Location;

namespace SELVADEX.APP
{
    public class AppUtil
    {
        #region MTA统计
        public static void ReportException(Activity context, Exception ex)
        {
            // The report text combines the activity's class name with the exception message and
            // stack trace.
            StatService.ReportError(context, string.Format("{0}未处理异常：\nMessage:{1}\nStackTrace:{2}", context.LocalClassName, ex.Message, ex.StackTrace));
        }

        public static void RunActionOnUIThread(Activity context, Action action)
        {
            // A null activity drops the action silently.
            if (context != null)
            {
                context.RunOnUiThread(() => { action.Invoke(); });
            }
        }

        public static void RunActionOnUIThread(Context context, Action action)
        {
            // Only an Activity has RunOnUiThread, so any other Context, such as an application
            // context, drops the action.
            if (context != null && context is Activity)
            {
                var activity = (Activity)context;
                activity.RunOnUiThread(() => { action.Invoke(); });
            }
        }

        public static void RunActionOnUIThread(View view, Action action)
        {
            if (view != null && view.Context != null)
            {
                // Requires the view's Context to be an Activity; any other Context makes this cast
                // throw.
                var activity = (Activity)view.Context;
                activity.RunOnUiThread(() => { action.Invoke(); });
            }
        }

        /// <summary>
        /// 自定义事件统计 使用：当需要结合统计某个按钮的点击次数加这个,
        /// 缺点：
        ///     1.  每个querId普通版限制32byte;高级版32至128个字节，（SDK内部会自动开启截取功能）如果超过界限，后台会丢弃该条统计
        ///     2.  自定义KV属性，两个版本中每一条KV的大小只能若在KEY/VALUE对应为：
        ///     （64，64）字节、（128，256）字节、（256，512）字节、（512，1024）字节、（1024，2048）字节 ，
        ///     普通版的只支持（64，64）与（128，256）这两个级别，对应的限制条数在32及128条
        ///     如果超过长度限制，后台会丢弃该条统计
        /// </summary>
        /// <param name="queryId"></param>
        public static void PostMTAKVEvent(Context context, long eventId, string paramName)
        {
            Properties pro = new Properties();
            pro.SetProperty("name", paramName);
            // eventId + "" turns the id into its decimal string, which is the event key; the only
            // property sent is "name".
            StatService.TrackCustomKVEvent(context, eventId + "", pro);
        }

        public static void PostMTAKVEvent(Context context, long eventId, string[] paramsNames, string[] paramsValues)
        {
            Properties pro = new Properties();
            // paramsValues needs at least as many entries as paramsNames or the indexing throws;
            // extra values are ignored.
            for (int i = 0; i < paramsNames.Length; i++) //property keys & values can not be null
            {
                pro.SetProperty(paramsNames[i], paramsValues[i]);
            }
            StatService.TrackCustomKVEvent(context, eventId + "", pro);
        }
        #endregion

        #region 百度地图
        public static void RequestBDLoaction(LocationClient client)
        {
            if (client == null)
            {
                return;
            }

            // Options are rebuilt on every request and overwrite whatever the client had before.
            LocationClientOption option = new LocationClientOption();
            option.OpenGps = true;
            option.CoorType = "bd09ll";
            option.ScanSpan = 60000;
            option.SetIsNeedAddress(true);
            client.LocOption = option;

            // The client is started only when it is not running, then asked for a fix.
            if (!client.IsStarted)
            {
                client.Start();
            }
            client.RequestLocation();
        }

        public static void HandleBDLocation(LocationClient client, BDLocation location)
        {
            // A null fix returns before the client is stopped, so it stays running.
            if (location == null)
            {
                return;
            }

            var lat = location.Latitude;
            var lng = location.Longitude;
            JG.AppCore.Util.ReportMsg("Latitude:{0},Longitude:{1},Address:{2}", lat.ToString(), lng.ToString(), location.AddrStr);

            // Latitude, longitude and address are saved as strings in user settings under fixed
            // keys.
            UserBL.GetInstance().SetUserSetting("Latitude", lat.ToString());
            UserBL.GetInstance().SetUserSetting("Longitude", lng.ToString());
            UserBL.GetInstance().SetUserSetting("LocationAddr", location.AddrStr);
            // Stopping after the first non-null fix ends the scanning started in
            // RequestBDLoaction.
            if (client.IsStarted)
            {
                client.Stop();
            }
            // The upload runs on a pool thread, so this handler returns without waiting for it.
            ThreadPool.QueueUserWorkItem((o) => ScheduleTaskBL.GetInstance().DoUploadLocation());
            UserBL.GetInstance().SetOnLocationSuccessed(null, null);
        }
        #endregion

        #region 通用方法
        //获取提示字符串的颜色样式
        private static SpannableStringBuilder GetTipsSpannableStr(string estring)
        {
            ForegroundColorSpan fcs = new ForegroundColorSpan(Color.Black);
            SpannableStringBuilder ssb = new SpannableStringBuilder(estring);
            // The span runs from 0 to Length and so colours the whole tip black; flag value 0 is
            // passed as is.
            ssb.SetSpan(fcs, 0, estring.Length, (SpanTypes)0);
            return ssb;
        }

        //日志标记
        public static void LogBlackMsg(string msg)
        {
            Log.Debug(" black", "black:" + msg);
        }

        public static string[] GetPhoneContentProjection()
        {
            var projection = new string[]{
                "_id",
                "data1",
                "display_name"
            };
            return projection;
        }

        public static void LoadError(Activity activity, Exception ex, string titleStr = "加载出错")
        {
            // Any failure in here, such as a missing view in the error layout, is swallowed so
            // showing the error never throws.
            try
            {
                #region 日志上报
                StatService.ReportError(activity, string.Format("{0}未处理异常：\nMessage:{1}\nStackTrace:{2}", activity.LocalClassName, ex.Message, ex.StackTrace));
                #endregion
                // Replaces the activity's whole layout with the error page before filling its two
                // texts.
                activity.SetContentView(Resource.Layout.NotificationActivity);
                TextView errorTipText = activity.FindViewById<TextView>(Resource.Id.emptyViewText);
                errorTipText.Text = titleStr;
                TextView errorContentText = activity.FindViewById<TextView>(Resource.Id.WriteTextView);
                // Appends to the text already in the layout rather than replacing it.
                errorContentText.Text += "\n错误信息：" + ex.Message;
            }
            catch (Exception)
            {
            }
        }

        public static void LoadBegin(ProgressBar progress, TextView emptyView, string emptyStr = AppConst.EmptyView_LoadingString)
        {
            // Paired with LoadEnd: begin shows the progress bar with a loading text, end hides it
            // and shows the empty-list text.
            progress.Visibility = ViewStates.Visible;
            emptyView.Text = emptyStr;
        }

        public static void LoadEnd(ProgressBar progress, TextView emptyView, string emptyStr = AppConst.EmptyView_NoItem)
        {
            progress.Visibility = ViewStates.Gone;
            emptyView.Text = emptyStr;
        }

        /// <summary>
        /// 给Listview添加分隔符
        /// </summary>
        public static void AddListViewDivider(Context context, ListView mListView)
        {
            // A color resource is loaded as the divider drawable, and the height is a dimension
            // resolved to whole pixels.
            mListView.Divider = context.Resources.GetDrawable(Resource.Color.base_black);
            mListView.DividerHeight = context.Resources.GetDimensionPixelOffset(Resource.Dimension.default_space_5);
        }

        /// <summary>
        /// 生成空白View
        /// </summary>
        /// <returns></returns>
        public static View CreateNullView(Context context)
        {
            View view = new View(context);
            view.SetBackgroundColor(Android.Graphics.Color.Transparent);
            return view;
        }

        public static LinearLayout.LayoutParams GetPointParams()
        {
            LinearLayout.LayoutParams mParam = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
            mParam.LeftMargin = 10;
            mParam.RightMargin = 10;
            // Width and Height overwrite the WrapContent values, giving a fixed 8 by 8 pixel dot
            // with 10 pixel side margins.
            mParam.Width = 8;
            mParam.Height = 8;
            return mParam;
        }

        public static void HandleUnreadCountEvent(TextView text, int unreadCount, int type = 1)
        {
            // Zero or negative counts hide the badge with Invisible, which keeps its space.
            if (unreadCount > 0)
            {
                text.Visibility = ViewStates.Visible;
                if (type == 1)
                {
                    // Counts above 99 are capped: 150 shows "99+", while 99 shows "99".
                    text.Text = unreadCount > 99 ? "99+" : unreadCount.ToString();
                    text.SetBackgroundResource(Resource.Drawable.number_icon);
                }
                else
                {
                    // Any type other than 1 shows an emphasis badge with no number in it.
                    text.Text = string.Empty;
                    text.SetBackgroundResource(Resource.Drawable.emphsize_icon);
                }
            }
            else
            {
                text.Visibility = ViewStates.Invisible;
            }
        }

        public static void ShowErrorTip(TextView view, string estring)
        {
            var ssb = GetTipsSpannableStr(estring);
            // Focus is requested first so the error popup appears on this field.
            view.RequestFocus();
            view.SetError(ssb, null);
        }

        public static void BtnChangeStatusByCnt(Context context, TextView sender, int curCnt)
        {
            // A positive count gives green text on the green button; zero or less gives black text
            // on gray.
            if (curCnt > 0)
            {
                sender.SetTextColor(context.Resources.GetColor(Resource.Color.common_green));
                sender.SetBackgroundResource(Resource.Drawable.green_btn);

            }
            else
            {
                sender.SetTextColor(context.Resources.GetColor(Resource.Color.base_black));
                sender.SetBackgroundResource(Resource.Drawable.gray_btn);
            }
            // Alpha 229 of 255 leaves the background slightly see-through in both states.
            sender.Background.SetAlpha(229);
        }

        //展示列表所有数据
        public static void ExpandAllGroup(ExpandableListView eListView, BaseExpandableListAdapter adapter)
        {
            // Loops up to the adapter's GroupCount, so the adapter passed in should be the one
            // backing eListView.
            for (int i = 0; i < adapter.GroupCount; i++)
            {
                eListView.ExpandGroup(i);
            }
        }

        //退出并清除消息
        public static void ClearNotifications(Context context, int notifyId = ActivityValue.XGNotificationID)
        {
            NotificationManager nm = (NotificationManager)context.GetSystemService(Context.NotificationService);
            // Cancels only the one notification id, by default ActivityValue.XGNotificationID.
            nm.Cancel(notifyId);
        }
        #endregion

        #region Session检查
        /// <summary>
        /// 检查session情况
        /// </summary>
        /// <returns></returns>
        public static void CheckSessionAndRebuildActivity(Activity activity)
        {
            int state = CheckAndLoadSessionData();
            // The state (0 or 1) is only written to the debug log.
            Log.Debug("CYNEVIO.APP.BLACK", "AppUtil_state:" + state);
        }

        /// <summary>
        ///  检查session情况
        /// </summary>
        /// <returns></returns>
        public static int CheckAndLoadSessionData()
        {
            // Returns 0 if the app data, its PreUrl, the token object or the token string is null
            // or empty, else 1; the || chain stops at the first failure, so no member is read on a
            // null object.
            if (AppData.Main == null || string.IsNullOrEmpty(AppData.Main.PreUrl) || AppData.Main.UserToken == null || string.IsNullOrEmpty(AppData.Main.UserToken.Token))
            {
               return 0;
            }
            return 1;
        }
        #endregion


    }
}
