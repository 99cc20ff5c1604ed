using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;

namespace BasedComs.Droid
{
    /// <summary>
    /// 下载安装包的服务:下载到SD卡的Download目录,完成后打开安装
    /// </summary>
    [Service]
    public class DownLoadService : Service
    {
        private const string UrlKey = "DownLoadUrl";

        public static void StartDownTask(Context context, string downUrl)
        {
            var intent = new Intent(context, typeof(DownLoadService));
            intent.PutExtra(UrlKey, downUrl);
            context.StartService(intent);
        }

        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            string url = intent.GetStringExtra(UrlKey);
            Task.Run(() => DownLoad(url));
            return StartCommandResult.NotSticky;
        }

        private async Task DownLoad(string url)
        {
            var handler = new Handler(Looper.MainLooper);
            try
            {
                string dir = Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, "Download");
                Directory.CreateDirectory(dir);
                string fileName = Path.Combine(dir, Path.GetFileName(new Uri(url).LocalPath));
                using (var client = new HttpClient())
                using (var stream = await client.GetStreamAsync(url))
                using (var file = File.Create(fileName))
                {
                    await stream.CopyToAsync(file);
                }
                handler.Post(() =>
                {
                    var install = new Intent(Intent.ActionView);
                    install.SetDataAndType(Android.Net.Uri.FromFile(new Java.IO.File(fileName)), "application/vnd.android.package-archive");
                    install.AddFlags(ActivityFlags.NewTask);
                    StartActivity(install);
                    StopSelf();
                });
            }
            catch (Exception ex)
            {
                JG.AppCore.Util.LogException("下载失败:", ex);
                handler.Post(StopSelf);
            }
        }
    }
}
