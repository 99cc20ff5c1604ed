/*
 * Static helpers wrap Android system services and intents for one-off tasks. They check
 * connectivity and running tasks or services, and start dial, SMS, mail and download intents. They
 * also show or hide the soft keyboard, store a keyboard height in shared preferences, resolve file
 * paths from content or file URIs, convert between dp and px, match web URLs and encode bitmaps.
 * Most methods take the Context they need as an argument and keep no state between calls; only
 * IsRunningForeground reads the Context given to the constructor. GetPath routes content URIs
 * through GetDataColumn, and LinkToDownLoad hands .apk links to DownLoadAPK.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.Telephony;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Java.Util.Regex;
using Java.IO;
using BasedComs.Droid.ToolTips;
using Android.Widget;
using ZXing.Mobile;
using JG.AppCore;
using BasedComs.Droid;
using SELVADEX.BL;
using Android.Net;
using Android.Database;
using Android.Provider;
using ZXing;
using System.Collections.Generic;
using System.Linq;

namespace SELVADEX.APP
{

    /// <summary>
    /// Common utils.
    /// </summary>
    public class CommonUtils
    {
        /// <summary>
        /// Used only by IsRunningForeground; the static members take their own Context instead.
        /// </summary>
        private readonly Context _context;

        /// <summary>
        /// Initializes a new instance of the <see cref="SELVADEX.APP.CommonUtils"/> class.
        /// </summary>
        /// <param name="context">Context.</param>
        public CommonUtils(Context context)
        {
            this._context = context;
        }

        /// <summary>
        /// Phones the is on line.
        /// </summary>
        /// <returns><c>true</c>, if is on line was phoned, <c>false</c> otherwise.</returns>
        /// <param name="context">Context.</param>
        public static bool PhoneIsOnLine(Context context)
        {
            var connectivityManager = context.GetSystemService(Context.ConnectivityService) as ConnectivityManager;
            // Returns false both when no network is active and when the active network reports
            // itself unavailable.
            return connectivityManager.ActiveNetworkInfo != null && connectivityManager.ActiveNetworkInfo.IsAvailable;
        }

        /// <summary>
        /// Gets the type of the network.
        /// </summary>
        /// <returns>The network type.</returns>
        /// <param name="context">Context.</param>
        public static int GetNetworkType(Context context)
        {
            // Codes returned: -1 when nothing is connected, 0 for mobile, 1 for Wi-Fi and 2 for
            // any other connected network type.
            var netType = -1;
            var connManager = context.GetSystemService(Context.ConnectivityService) as ConnectivityManager;
            var networkInfo = connManager.ActiveNetworkInfo;
            if (networkInfo != null && networkInfo.IsConnected)
            {
                switch (networkInfo.Type)
                {
                    case ConnectivityType.Mobile:
                        netType = 0;
                        break;
                    case ConnectivityType.Wifi:
                        netType = 1;
                        break;
                    default:
                        netType = 2;
                        break;
                }
            }
            return netType;
        }

        /// <summary>
        /// Determines whether this instance is service running the specified mContext className.
        /// </summary>
        /// <returns><c>true</c> if this instance is service running the specified mContext className; otherwise, <c>false</c>.</returns>
        /// <param name="mContext">M context.</param>
        /// <param name="className">Class name.</param>
        public static bool IsServiceRunning(Context mContext, string className)
        {
                var isRunning = false;
                var activityManager = (ActivityManager)mContext.GetSystemService(Context.ActivityService);

                // Only the first 30 running services the system reports are checked, so a matching
                // service beyond that count is reported as not running.
                var serviceList = activityManager.GetRunningServices(30).ToList<ActivityManager.RunningServiceInfo>();
                if (serviceList == null || !serviceList.Any())
                    return isRunning;
                for (var i = 0; i < serviceList.Count; i++)
                {
                    // Compares the fully qualified service class name with className, ignoring
                    // case; the loop stops at the first match.
                    if (serviceList[i].Service.ClassName.ToLower().Equals(className.ToLower()))
                    {
                        isRunning = true;
                        break;
                    }
                }
                return isRunning;
        }

        /// <summary>
        /// Determines whether this instance is activity running top the specified context desName.
        /// </summary>
        /// <returns><c>true</c> if this instance is activity running top the specified context desName; otherwise, <c>false</c>.</returns>
        /// <param name="context">Context.</param>
        /// <param name="desName">Des name.</param>
        public static bool ActivityIsRunningTop(Context context,string desName)
        {
            var activityManager = (ActivityManager)context.GetSystemService(Context.ActivityService);
            // Only the top task is fetched, and the class name of its top activity is compared
            // with desName, ignoring case.
            var taskList = activityManager.GetRunningTasks(1).ToList<ActivityManager.RunningTaskInfo>();
            string activityName = null;
            if (taskList != null)
            {
                activityName = taskList[0].TopActivity.ClassName;
            }
            if (string.IsNullOrEmpty(activityName))
            {
                return false;
            }
            return activityName.Equals(desName, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Gets the resource Drawable or other by name.
        /// </summary>
        /// <returns>The resource I.</returns>
        /// <param name="context">Context.</param>
        /// <param name="name">Resource name.</param>
        /// <param name="type">Resource type.</param>
        public static int GetResIDByName(Context context, string name, string type = "drawable")
        {
            var packageName = context.ApplicationInfo.PackageName;
            // GetIdentifier looks the name up in the app's own package and returns 0 when no
            // resource of that name and type exists, so 0 means not found.
            var resId = context.Resources.GetIdentifier(name, type, packageName);
            return resId;
        }

        /// <summary>
        /// Calls the phone.
        /// </summary>
        /// <param name="phoneNo"> phoneNo.</param>
        /// <param name="context"></param>
        public static void CallPhone(Context context, string phoneNo)
        {
            // ActionDial opens the dialer with the number filled in and does not place the call;
            // the NewTask flag lets a non-Activity context start it.
            var intent = new Intent(Intent.ActionDial, Android.Net.Uri.Parse("tel:" + phoneNo));
            intent.SetFlags(ActivityFlags.NewTask);
            context.StartActivity(intent);
        }

        /// <summary>
        /// Sends the SMS.
        /// </summary>
        /// <param name="phoneNo">Phone number.</param>
        /// <param name="extraContent">Message content.</param>
        public static void SendSMS(Context context, string phoneNo, string extraContent)
        {
            
            // The address and body go as extras on an ACTION_VIEW intent with the SMS MIME type,
            // so a messaging app opens already filled in and the user still sends the message.
            var intent = new Intent(Intent.ActionView);
            intent.PutExtra("address", phoneNo); //phoneNumber
            intent.PutExtra("sms_body", extraContent);//extraContent
            intent.SetType("vnd.android-dir/mms-sms");
            context.StartActivity(intent);
        }

        /// <summary>
        /// Sends the mail.
        /// </summary>
        /// <param name="emailAddrs">Email address.</param>
        public static void SendMail(Context context, string[] emailAddrs)
        {
            var emailIntent = new Intent();
            emailIntent.SetAction(Intent.ActionSend);
            // Only the recipients are set, with no subject or body, and the chooser lets the user
            // pick which app sends the mail.
            emailIntent.PutExtra(Intent.ExtraEmail, emailAddrs);// EXTRA_EMAIL
            context.StartActivity(Intent.CreateChooser(emailIntent, "发送邮件.."));
        }

        /// <summary>
        /// 保存软键盘高度(已保存过则不再覆盖)
        /// </summary>
        /// <param name="he"> the height</param>
        public static void PutSoftKeyBordHeight(Context context, int he)
        {
            // The preference key ends with Build.Id, so the height is stored per OS build and
            // reads as 0 again after the build changes.
            var share = context.GetSharedPreferences("mydata", FileCreationMode.Private);
            var savedSoftKeyBordHeitht = share.GetInt("soft_keybord_heigh" + Build.Id, 0);
            // Only the first positive height is kept; a stored 0 or negative value is overwritten
            // by the next call.
            if (savedSoftKeyBordHeitht > 0)
            {
                return;
            }
            var editor = share.Edit();
            editor.PutInt("soft_keybord_heigh" + Build.Id, he);
            editor.Commit();
        }

        /// <summary>
        /// 获取保存的软键盘高度
        /// </summary>
        public static int GetSoftKeyBordHeight(Context context)
        {
            var share = context.GetSharedPreferences("mydata", FileCreationMode.Private);
            // Returns 0 until PutSoftKeyBordHeight has saved a value under the current Build.Id.
            var savedSoftKeyBordHeitht = share.GetInt("soft_keybord_heigh" + Build.Id, 0);
            return savedSoftKeyBordHeitht;
        }

        /// <summary>
        /// app版本名
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public static string GetAppVersion(Context context)
        {
            string packageName = context.PackageName;
            // VersionName is the human-readable version from the package info, such as "1.2.0",
            // not the numeric version code.
            string version = context.PackageManager.GetPackageInfo(packageName, 0).VersionName;
            return version;
        }

        /// <summary>
        /// downUrl
        /// </summary>
        /// <param name="context"></param>
        /// <param name="downUrl"></param>
        public static void LinkToDownLoad(
            Context context,
            string downUrl)
        {
            if (string.IsNullOrEmpty(downUrl))
            {
                return;
            }

            try
            {
                // The .apk test ignores case, so a link ending in ".APK" also goes to DownLoadAPK;
                // any other link opens through IntentUtil.RunToInnerBrowser.
                if (downUrl.ToLower().EndsWith(".apk"))
                {
                    DownLoadAPK(context, downUrl);
                }
                else
                {
                    IntentUtil.RunToInnerBrowser(context, downUrl, "1", "0");
                }

            }
            catch(Exception)
            {
                // If either path throws any exception, the URL is handed instead to whatever app
                // handles ACTION_VIEW for it.
                var intent = new Intent();
                intent.SetAction(Intent.ActionView);
                intent.SetData(Android.Net.Uri.Parse(downUrl));
                context.StartActivity(intent);
            }
           
        }

        /// <summary>
        /// 自已下载
        /// </summary>
        /// <param name="context"></param>
        /// <param name="downUrl"></param>
        public static void DownLoadAPK(
            Context context,
            string downUrl)
        {
            if (string.IsNullOrEmpty(downUrl))
            {
                return;
            }
            // DownLoadService.StartDownTask does the download itself; this method only filters out
            // null or empty URLs.
            DownLoadService.StartDownTask(context, downUrl);
        }

        /// <summary>
        /// Closes the keyboard.
        /// </summary>
        /// <param name="context">Context.</param>
        public static void CloseKeyboard(Context context)
        {
            // The cast requires context to be an Activity; PeekDecorView returns null when the
            // window has no decor view yet, and then nothing happens.
            var focusView = ((Activity)context).Window.PeekDecorView();
            if (focusView != null)
            {
                var inputMgr = (InputMethodManager)context.GetSystemService(Context.InputMethodService);
                // The hide request is sent only while the input method manager reports itself
                // active.
                if (inputMgr.IsActive)
                    inputMgr.HideSoftInputFromWindow(focusView.WindowToken, 0);
            }
        }

        /// <summary>
        /// Shows the keyboard.
        /// </summary>
        /// <param name="context">Context.</param>
        /// <param name="actor">Actor.</param>
        public static void ShowKeyboard(Context context, View actor)
        {
            var focusView = ((Activity)context).Window.PeekDecorView();

            if (focusView != null)
            {
                var inputMgr = (InputMethodManager)context.GetSystemService(Context.InputMethodService);
                // When the input method manager already reports itself active, the method returns
                // without a request; only otherwise is a forced show asked for on actor.
                if (inputMgr.IsActive)
                    return;
                inputMgr.ShowSoftInput(actor, ShowFlags.Forced);
            }
        }

        /// <summary>
        /// Toggles the keyboard.
        /// </summary>
        /// <param name="context">Context.</param>
        public static void ToggleKeyboard(Context context)
        {
            var focusView = ((Activity)context).Window.PeekDecorView();

            if (focusView != null)
            {
                var inputMgr = (InputMethodManager)context.GetSystemService(Context.InputMethodService);
                // Shows the keyboard when it is hidden and hides it when it is shown, using the
                // decor view's window token.
                inputMgr.ToggleSoftInputFromWindow(focusView.WindowToken, ShowSoftInputFlags.None, HideSoftInputFlags.None);
            }
        }

        /// <summary>
        /// Copies to clipboard.
        /// </summary>
        /// <returns><c>true</c>, if to clipboard was copyed, <c>false</c> otherwise.</returns>
        /// <param name="cotext">Cotext.</param>
        /// <param name="content">Content.</param>
        public static bool CopyToClipboard(Context cotext, string content)
        {
            Android.Text.ClipboardManager clipboardManager = (Android.Text.ClipboardManager)cotext.GetSystemService(Context.ClipboardService);
            // Sets the text through the old Android.Text clipboard API; the result is always true
            // because no failure is checked.
            clipboardManager.Text = content;
            return true;
        }

        public static bool IsAppRunningForeground(Context context)
        {

            var am = context.GetSystemService(Android.Content.Context.ActivityService) as ActivityManager;
            // Only the top task is read, and the app counts as being in the foreground when that
            // task's top activity belongs to this package.
            var tasks = am.GetRunningTasks(1).ToList<ActivityManager.RunningTaskInfo>();
            if (tasks != null)
            {
                var runningActivity = tasks[0].TopActivity;
                var packageName = runningActivity.PackageName;

                return !Android.Text.TextUtils.IsEmpty(packageName) && packageName.Equals(context.PackageName);
            }
            return false;
        }

        public bool IsRunningForeground(string classname)
        {
            var am = _context.GetSystemService(Android.Content.Context.ActivityService) as ActivityManager;
            // The package check runs first; after it passes, the class name must match
            // runningActivity.ClassName exactly, including case.
            var runningActivity = am.GetRunningTasks(1)[0].TopActivity;
            var packageName = runningActivity.PackageName;
            if (Android.Text.TextUtils.IsEmpty(packageName) || !packageName.Equals(_context.PackageName))
            {
                return false;
            }
            return classname.Equals(runningActivity.ClassName);
        }

        public static bool IsRunningBackground(Context context, string classname)
        {
            var isRunning = false;

            // 进程是否运行判断.
            try
            {

                var am = context.GetSystemService(Android.Content.Context.ActivityService) as ActivityManager;
                // Scans up to 1000 running services and compares each one's package name with the
                // argument, so a match means some service of that package is running.
                IList<ActivityManager.RunningServiceInfo> list = am.GetRunningServices(1000);

                if (list.Any(runningServiceInfo => 0 == runningServiceInfo.Service.PackageName.CompareTo(classname)))
                {
                    isRunning = true;
                }
            }
            catch (Java.Lang.SecurityException exception)
            {
                // A SecurityException is printed and swallowed, which leaves the result false.
                exception.PrintStackTrace();
            }

            return isRunning;
        }

        public static bool IsScreenOn(Context context)
        {
            var pm = context.GetSystemService(Android.Content.Context.PowerService) as Android.OS.PowerManager;
            // The value is a snapshot taken at call time and can change right after the call.
            var isScreenOn = pm.IsScreenOn;

            return isScreenOn;
        }

        /// <summary>
        /// Checks the sd card.
        /// </summary>
        /// <returns><c>true</c>, if sd card was checked, <c>false</c> otherwise.</returns>
        public static bool CheckSdCard()
        {
            var sdState = Android.OS.Environment.ExternalStorageState;
            // "mounted" is the value of Environment.MediaMounted, so every other state, read-only
            // mounts included, returns false.
            return sdState.Equals("mounted");
        }

        /// <summary>
        /// 获取app的name
        /// </summary>
        /// <param name="context"></param>
        public static string GetAppName(Context context)
        {
            try
            {
                var pm = context.PackageManager;
                // LoadLabel resolves the application label from the manifest; a package name that
                // cannot be found yields an empty string.
                return pm.GetPackageInfo(context.PackageName, 0).ApplicationInfo.LoadLabel(pm);
            }
            catch (PackageManager.NameNotFoundException)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 设备的信息
        /// </summary>
        /// <returns></returns>
        public string GetDeviceInfo()
        {
            //Brand=HTC
            //Model=HTC Desire
            // VERSION.SDK=2.2
            //VERSION.RELEASE=2.2
            return "[" + Build.Brand + "],[" + Build.Model + "],[" + Build.VERSION.Sdk + "],[" + Build.VERSION.Release + "]";
        }





        /// <summary>
        /// 将path生成uri
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static Android.Net.Uri GetUriFromPath(string path)
        {

            var uri = Android.Net.Uri.FromFile(new Java.IO.File(path));
            return uri;
        }

        public static string GetImgPathByUri(Android.App.Activity context, Android.Net.Uri uri)
        {
            var proj = new[] { MediaStore.Images.Media.InterfaceConsts.Data };
            // Reads the MediaStore Data column from the first row; a provider without that column
            // makes GetColumnIndexOrThrow throw.
            var actualimagecursor = context.ContentResolver.Query(uri, proj, null, null, null);
            int actual_image_column_index = actualimagecursor.GetColumnIndexOrThrow(MediaStore.Images.Media.InterfaceConsts.Data);
            actualimagecursor.MoveToFirst();
            var img_path = actualimagecursor.GetString(actual_image_column_index);
            return img_path;
        }

        #region 获取文件真实路径


        
        public static string GetRealPath(Android.Content.Context context, Android.Net.Uri fileUrl)
        {
            // Stays null for a null URI, for schemes other than content and file, and when the
            // content query returns no row.
            string filePath = null;
            Android.Net.Uri uri = fileUrl;
            if (fileUrl != null)
            {
                if (fileUrl.Scheme.CompareTo("content") == 0)
                {
                    Android.Database.ICursor returnCursor = context.ContentResolver.Query(uri, null, null, null, null);
                    if (returnCursor != null && returnCursor.MoveToFirst())
                    {
                        // Requires a Data column; a provider that lacks one makes
                        // GetColumnIndexOrThrow throw.
                        int columnIndex = returnCursor.GetColumnIndexOrThrow(MediaStore.Images.Media.InterfaceConsts.Data);
                        filePath = returnCursor.GetString(columnIndex);
                        // When the reported path does not exist and does not already start with
                        // /mnt, /mnt is prepended; for example a missing /sdcard/a.jpg becomes
                        // /mnt/sdcard/a.jpg, and the new path is not checked either.
                        if (filePath != null && !filePath.StartsWith("/mnt") && !new Java.IO.File(filePath).Exists())
                        {//加一个/mnt
                            filePath = "/mnt" + filePath;
                        }
                        returnCursor.Close();

                    }
                }
                else if (fileUrl.Scheme.CompareTo("file") == 0)
                {
                    filePath = uri.ToString().Replace("file://", "");
                    // Applies the same /mnt rule as the content branch.
                    if (!filePath.StartsWith("/mnt") && !new Java.IO.File(filePath).Exists())
                    {
                        filePath = "/mnt" + filePath;
                    }
                }
            }
            return filePath;
        }

        #endregion

        #region 像素与dip间的转换

        /// <summary>
        ///     根据手机的分辨率从 dp 的单位 转成为 px(像素)
        /// </summary>
        public static int Dip2Px(Context context, float dipValue)
        {
            float scale = context.Resources.DisplayMetrics.Density;
            // Adding 0.5 before the int cast rounds positive values to the nearest whole number;
            // for example 10.3 dp at density 2.0 is 20.6 + 0.5 = 21.1, which gives 21.
            return (int)((dipValue * scale) + 0.5f);
        }

        /// <summary>
        ///     根据手机的分辨率从 px(像素) 的单位 转成为 dp
        /// </summary>
        public static int Px2Dip(Context context, float pxValue)
        {
            float scale = context.Resources.DisplayMetrics.Density;
            // Uses the same rounding in the other direction; for example 45 px at density 2.0 is
            // 22.5 + 0.5 = 23.0, which gives 23.
            return (int)((pxValue / scale) + 0.5f);
        }

        #endregion




        public static bool IsWebUrl(string str)
        {
            // Accepts http, ftp or https, then either a dotted host ending in a 2 to 6 letter part
            // or four dot-separated numbers, then any number of :port groups of up to four digits
            // and an optional path.
            string pattern = @"((http|ftp|https)://)(([a-zA-Z0-9\._-]+\.[a-zA-Z]{2,6})|([0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}))(:[0-9]{1,4})*(/[a-zA-Z0-9\&%_\./-~-]*)?";//网址正则表达式

            var websiteRegex = Java.Util.Regex.Pattern.Compile(pattern, Java.Util.Regex.RegexOptions.CaseInsensitive);
            var matcher = websiteRegex.Matcher(str);
            return matcher.Matches();
        }

        /// <summary>
		/// 获得文件路径
		/// </summary>
        /// <param name="context"></param>
        /// <param name="uri"></param>
		/// <returns>path 文件路径</returns>
		public static string GetPath(Context context, Android.Net.Uri uri)
        {
            // The scheme comparison ignores case; Google Photos content URIs return their last
            // path segment instead of a file path.
            if ("content".Equals(uri.Scheme, StringComparison.OrdinalIgnoreCase))
            {
                if (IsGooglePhotosUri(uri))
                {
                    return uri.LastPathSegment;
                }

                // Other content URIs are resolved through the _data column and give null when the
                // provider returns no row.
                return GetDataColumn(context, uri, null, null);
            }
                // File
            else if ("file".Equals(uri.Scheme, StringComparison.OrdinalIgnoreCase))
            {
                // For file URIs the decoded path is returned; any other scheme gives null.
                return uri.Path;
            }
            return null;
        }

        public static string GetDataColumn(Context context, Android.Net.Uri uri, string selection, string[] selectionArgs)
        {
            ICursor cursor = null;
            // _data is the MediaStore column that holds a file path; a provider without it makes
            // GetColumnIndexOrThrow throw.
            string column = "_data";
            string[] projection =  { column };

            try
            {
                cursor = context.ContentResolver.Query(uri, projection, selection, selectionArgs,null);
                if (cursor != null && cursor.MoveToFirst())
                {
                    int index = cursor.GetColumnIndexOrThrow(column);
                    return cursor.GetString(index);
                }
            }
            finally
            {
                // The finally block closes the cursor on every path, including the early return of
                // a found value.
                if (cursor != null)
                {
                    cursor.Close();
                }
            }
            return null;
        }

        /// <summary>
        /// All four checks compare the URI authority with a fixed provider authority, ignoring
        /// case; within this class only IsGooglePhotosUri is called, from GetPath.
        /// </summary>
        public static bool isExternalStorageDocument(Android.Net.Uri uri)
        {
            return "com.android.externalstorage.documents".Equals(uri.Authority,StringComparison.OrdinalIgnoreCase);
        }

        public static bool isDownloadsDocument(Android.Net.Uri uri)
        {
            return "com.android.providers.downloads.documents".Equals(uri.Authority, StringComparison.OrdinalIgnoreCase);
        }

        public static bool IsMediaDocument(Android.Net.Uri uri)
        {
            return "com.android.providers.media.documents".Equals(uri.Authority, StringComparison.OrdinalIgnoreCase);
        }

        public static bool IsGooglePhotosUri(Android.Net.Uri uri)
        {
            return "com.google.android.apps.photos.content".Equals(uri.Authority, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 判断字符串中是否包含Web链接
        /// </summary>
        public static Matcher GetWebUrl(string str)
        {
            // Matches letters, then "://", then every character up to the next whitespace; the
            // matcher comes back unstarted, so the caller calls Find to locate each link.
            var pattern = Pattern.Compile(@"[a-zA-z]+://[^\s]*",RegexOptions.CaseInsensitive);
            var matcher = pattern.Matcher(str);
            return matcher;
        }

        /// <summary>
        /// Bitmap对象保存为byte数组
        /// </summary>
        /// <returns></returns>
        public static byte[] bmpToByteArray(Bitmap bmp, bool needRecycle)
        {
            byte[] result = null;
            try
            {
                var output = new System.IO.MemoryStream();
                // PNG is lossless, so the quality value 100 has no effect; the bitmap is recycled
                // only after compression, when its bytes are already in the stream.
                bmp.Compress(Bitmap.CompressFormat.Png, 100, output);
                if (needRecycle)
                {
                    bmp.Recycle();
                }
                // The result stays null when compression throws a Java exception.
                result = output.ToArray();
                output.Close();
            }
            catch (Java.Lang.Exception e)
            {
                e.PrintStackTrace();
            }
            return result;
        }
    }
}
