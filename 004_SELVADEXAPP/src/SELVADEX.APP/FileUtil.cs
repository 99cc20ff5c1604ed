/*
 * File helpers load the emoji list from a JSON asset, delete files, and write bitmaps as JPEG
 * under a per-type directory on external storage. They also copy selected app data files into a
 * timestamped log folder. SaveToSdCard chains CreateSavePath and WriteToFile and runs the
 * SDCardUtil calls only after a successful write. WriteToFile either returns true or rethrows, so
 * a failed write reaches the caller.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Widget;
using Java.IO;
using SELVADEX.BL;
using JG.AppCore;

namespace SELVADEX.APP
{
    /// <summary>
    /// File util.
    /// </summary>
    public class FileUtil
    {
        public static List<Emoji> GetEmojiFile(Context context)
        {
            try
            {
                string line = string.Empty; //用来保存每行读取的内容
                var sbText = new System.Text.StringBuilder();
                //打开APK中Assets处的文件，获取一个文件输入流
                using (var stream = context.Resources.Assets.Open("emojis.txt"))
                {
                    // Lines are appended with no separator, so the asset's JSON must stay valid
                    // once its line breaks are removed.
                    using (var bufferedReader = new BufferedReader(new InputStreamReader(stream, "UTF-8"))) //读取stream时按UTF-8的方式读取
                    {
                        while ((line = bufferedReader.ReadLine()) != null)
                        {
                            sbText.Append(line); //读取文件中的内容并保存
                        }
                        bufferedReader.Close();
                    }
                    stream.Close();
                }
               // Any read or parse failure is swallowed and the method returns null.
               return  JsonHelper.ParseFromJson<List<Emoji>>(sbText.ToString());
            }
            catch (Exception)
            {
            }
            return null;
        }

		#region 删除文件

		/// <summary>
		///     删除文件
		/// </summary>
		public static void DeletFile(string path)
		{
			var file = new File(path);
			DeletFile(file);
		}

		/// <summary>
		///     删除文件
		/// </summary>
		public static void DeletFile(File file)
		{
            // Null or missing files are ignored, and the result of Delete is not checked.
            if (file == null)
				return;

			if (file.Exists())
				file.Delete();
		}

		#endregion

        /// <summary>
        /// 保存图片到sd卡
        /// </summary>
        /// <param name="activity"></param>
        /// <param name="path"></param>
        public static string SaveToSdCard(
            Bitmap bitmap,
            Activity activity,
            AttachmentTypeEnum typeEnum = AttachmentTypeEnum.Temp, string saveName = null)
        {
            var savePath = CreateSavePath(typeEnum, saveName);

            // WriteToFile throws instead of returning false, so on failure this method throws and
            // skips the SDCardUtil calls.
            if (WriteToFile(savePath, bitmap))
            {
                //扫描外存储卡目录
                SDCardUtil.ScanningExternalStorage(activity);
                //扫描多个文件
                SDCardUtil.ScanningFileBro(activity, savePath);
            }
            return savePath;
        }


        /// <summary>
        /// 创建保存路径
        /// </summary>
        /// <returns>保存的完整路径</returns>
        /// <param name="typeEnum">保存文件类型</param>
        /// <param name="saveName">
        ///     保存的文件名,不填则以当前时间命名(.jpg),保存在文件类型目录下
        /// </param>
        public static string CreateSavePath(AttachmentTypeEnum typeEnum, string saveName = null)
        {
            // The directory is the SD card root joined with the enum member's name, and it is
            // created when missing.
            var rootDir = System.IO.Path.Combine(JG.AppCore.Util.SDCardPath, typeEnum.ToString());
            if (!System.IO.Directory.Exists(rootDir))
            {
                System.IO.Directory.CreateDirectory(rootDir);
            }

            // The default name is the local time as 14 digits plus .jpg, so two saves within the
            // same second produce the same path.
            return System.IO.Path.Combine(rootDir, (string.IsNullOrEmpty(saveName)
                    ? DateTime.Now.ToString("yyyyMMddHHmmss") + ".jpg"
                    : saveName));
        }



        /// <summary>
        ///     将Bitmap写入文件
        /// </summary>
        /// <returns><c>true</c>, if file was writed, <c>false</c> otherwise.</returns>
        public static bool WriteToFile(string filePath, Bitmap desBitmap)
        {
            System.IO.FileStream fos = null;

            try
            {
                // CreateNew throws an IOException if the file already exists, so an existing file
                // is never overwritten.
                fos = new System.IO.FileStream(filePath, System.IO.FileMode.CreateNew);
                desBitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, fos);
                fos.Flush();
                return true;
            }
            catch (Exception)
            {
                // The partial file is deleted only when the stream was opened, so a CreateNew
                // failure on an existing path leaves that file in place.
                if (fos != null)
                    DeletFile(filePath);
                throw;
            }
            finally
            {
                if (fos != null)
                    fos.Close();
            }
        }


        /// <summary>
        /// 保存日志到SDCard 用于收集Log来追踪问题
        /// </summary>
        public static void SaveLogToSDCard(Android.Content.Context context)
        {
            try
            {
                var sdPath = SELVADEX.BL.AttachmentBL.GetInstance().GetAppCacheFilePath(AttachmentTypeEnum.Logs.ToString(), true);
                // A new folder is made for each second; File.Copy without overwrite throws if a
                // target already exists, which stops the copying and shows the error toast.
                var saveFolder = System.IO.Path.Combine(sdPath, "Log_" + DateTime.Now.ToString("yyyyMMddHHmmss"));
                if (!System.IO.Directory.Exists(saveFolder))
                {
                    System.IO.Directory.CreateDirectory(saveFolder);
                }


                //AppEnv.xml
                var sourcePath = System.IO.Path.Combine(JG.AppCore.Util.MyDocumentsPath, "AppEnv.xml");
                // Each source file in the documents folder is copied only if it exists, and
                // missing files are skipped silently.
                if (System.IO.File.Exists(sourcePath))
                {
                    System.IO.File.Copy(sourcePath, System.IO.Path.Combine(saveFolder, "AppEnv.xml"));
                }


                //UserAccessToken.xml
                sourcePath = System.IO.Path.Combine(JG.AppCore.Util.MyDocumentsPath, "UserAccessToken.xml");
                if (System.IO.File.Exists(sourcePath))
                {
                    System.IO.File.Copy(sourcePath, System.IO.Path.Combine(saveFolder, "UserAccessToken.xml"));
                }

                //本地sqlite db

                sourcePath = System.IO.Path.Combine(JG.AppCore.Util.MyDocumentsPath, AppData.Main.SqliteDBName);
                if (System.IO.File.Exists(sourcePath))
                {
                    System.IO.File.Copy(sourcePath, System.IO.Path.Combine(saveFolder, AppData.Main.SqliteDBName));
                }


                //LogTime.log
                sourcePath = System.IO.Path.Combine(JG.AppCore.Util.MyDocumentsPath, "LogTime.log");
                if (System.IO.File.Exists(sourcePath))
                {
                    System.IO.File.Copy(sourcePath, System.IO.Path.Combine(saveFolder, "LogTime.log"));
                }

                //Crash.log
                sourcePath = System.IO.Path.Combine(JG.AppCore.Util.MyDocumentsPath, "Crash.log");
                if (System.IO.File.Exists(sourcePath))
                {
                    System.IO.File.Copy(sourcePath, System.IO.Path.Combine(saveFolder, "Crash.log"));
                }


                // On success the toast shows the folder path; any exception is shown as a toast
                // instead of propagating.
                BasedComs.Droid.ToolTips.MsgToast.Builder(context).ShowIconToast("日志已保存到“"+ saveFolder + "”", BasedComs.Droid.ToolTips.MessageType.Info);
            }
            catch (Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(context).ShowIconToast(JG.AppCore.ExceptionUtil.GetExceptionMsg(ex), BasedComs.Droid.ToolTips.MessageType.Info);
            }
        }
    }
}
