using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.OS;
using BasedComs.Droid.ToolTips;
using JG.AppCore;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    /// <summary>
    /// 后台下载安装包到应用的缓存目录
    /// </summary>
    [Service]
    public class DownLoadService : Service
    {
        private const string DownUrlKey = "DownUrlKey";

        public static void StartDownTask(Context context, string downUrl)
        {
            Intent intent = new Intent(context, typeof(DownLoadService));
            intent.PutExtra(DownUrlKey, downUrl);
            context.StartService(intent);
        }

        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            DownLoadAsync(intent.GetStringExtra(DownUrlKey));
            return StartCommandResult.NotSticky;
        }

        private async void DownLoadAsync(string downUrl)
        {
            try
            {
                string fileName = Path.Combine(AttachmentBL.GetInstance().GetAppCacheFilePath("Apk", true), Path.GetFileName(new Uri(downUrl).LocalPath));
                using (Stream stream = await new HttpProc().GetStreamAsync(downUrl))
                using (FileStream file = File.Create(fileName))
                {
                    await stream.CopyToAsync(file);
                }
                MsgToast.Builder(this).ShowIconToast("下载完成：" + fileName, MessageType.Succ);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast("下载失败：" + ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
            finally
            {
                StopSelf();
            }
        }
    }
}
