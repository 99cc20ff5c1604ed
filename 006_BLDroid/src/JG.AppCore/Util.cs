using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Android.Content;

namespace JG.AppCore
{
    /// <summary>
    /// 通用工具
    /// </summary>
    public static class Util
    {
        private static int networkActiveCount;

        /// <summary>
        /// 本地数据目录(环境变量 SELVADEX_DATA_DIR 可改)
        /// </summary>
        public static string MyDocumentsPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("SELVADEX_DATA_DIR");
                if (string.IsNullOrEmpty(path))
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".selvadex");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>
        /// 缓存目录(以分隔符结尾)
        /// </summary>
        public static string CachePath
        {
            get { return Path.Combine(MyDocumentsPath, "Cache") + Path.DirectorySeparatorChar; }
        }

        /// <summary>
        /// 正在进行的网络请求数
        /// </summary>
        public static int NetworkActiveCount
        {
            get { return networkActiveCount; }
        }

        public static void PushNetworkActive()
        {
            Interlocked.Increment(ref networkActiveCount);
        }

        public static void PopNetworkActive()
        {
            Interlocked.Decrement(ref networkActiveCount);
        }

        /// <summary>
        /// 接口的完整地址
        /// </summary>
        public static string GetFullPath(string relativeUrl)
        {
            return AppData.Main.PreUrl + relativeUrl;
        }

        public static string MD5Encode(string str)
        {
            return EncryptionUtility.MD5(str);
        }

        public static void ReportMsg(string msg, params object[] args)
        {
            Console.Error.WriteLine("[app] " + (args != null && args.Length > 0 ? string.Format(msg, args) : msg));
        }

        public static void LogException(string msg, Exception ex)
        {
            ReportMsg(msg + ex);
        }

        /// <summary>
        /// SD卡目录(手机的外部存储)
        /// </summary>
        public static string SDCardPath
        {
            get { return Android.OS.Environment.ExternalStorageDirectory.AbsolutePath; }
        }

        /// <summary>
        /// 设备唯一标识:首次取时生成,存于本机设置
        /// </summary>
        public static string DeviceUUID(Context context)
        {
            var prefs = context.GetSharedPreferences("JG.AppCore", FileCreationMode.Private);
            string uuid = prefs.GetString("DeviceUUID", null);
            if (string.IsNullOrEmpty(uuid))
            {
                uuid = Guid.NewGuid().ToString("N");
                prefs.Edit().PutString("DeviceUUID", uuid).Commit();
            }
            return uuid;
        }

        public static string DeviceModel
        {
            get { return Android.OS.Build.Model; }
        }

        public static string DeviceName
        {
            get { return Android.OS.Build.Brand + " " + Android.OS.Build.Model; }
        }

        public static string DeviceOSVer
        {
            get { return "Android " + Android.OS.Build.VERSION.Release; }
        }

        /// <summary>
        /// 应用版本号(包的VersionName)
        /// </summary>
        public static string AppVer(Context context)
        {
            return context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;
        }

        /// <summary>
        /// 记录带时刻的日志(用于计时)
        /// </summary>
        public static void ReportTime(string msg)
        {
            ReportMsg(DateTime.Now.ToString("HH:mm:ss.fff") + " " + msg);
        }
    }

    /// <summary>
    /// 加密工具
    /// </summary>
    public static class EncryptionUtility
    {
        /// <summary>
        /// 32位小写MD5
        /// </summary>
        public static string MD5(string str)
        {
            byte[] hash = System.Security.Cryptography.MD5.HashData(Encoding.UTF8.GetBytes(str ?? string.Empty));
            return Convert.ToHexString(hash).ToLowerInvariant();
        }
    }
}
