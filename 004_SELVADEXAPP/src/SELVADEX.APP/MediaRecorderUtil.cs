/*
 * Records microphone audio to a file using one Android MediaRecorder held in a field.
 * BeginRecordAudio checks for an SD card and refuses to start while a recorder already exists. It
 * then picks or creates the output file, and configures and starts the recorder. StopReord stops
 * and releases the recorder and clears the field, and only after that can BeginRecordAudio run
 * again, so calls must alternate between start and stop.
 */
using Android.Media;
using Java.IO;
using JG.AppCore;
using System;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    public class MediaRecorderUtil
    {
        /// <summary>
        /// Non-null while a recording is in progress; BeginRecordAudio uses it as the busy flag and
        /// StopReord sets it back to null.
        /// </summary>
        private MediaRecorder mRecorder;

        public Java.IO.File BeginRecordAudio(string path = "")
        {
            File file = null;
            try
            {
                if (!CommonUtils.CheckSdCard())
                {
                    throw new OperationException("未找到SD卡，请检查是否正确安装");
                }

                if (mRecorder != null)
                {
                    throw new OperationException("操作太频繁，请稍后操作");
                }

                Console.WriteLine("-----------start");
                // With no path given, the file goes into the app cache folder for audio
                // attachments and is named with a 14-digit timestamp to the second plus ".aac".
                if (string.IsNullOrEmpty(path))
                {
                    var fileName = AttachmentTypeEnum.AUDIO.ToString();
                    var dir = new AttachmentBL().GetAppCacheFilePath(fileName, true);
                    path = System.IO.Path.Combine(dir, DateTime.Now.ToString("yyyyMMddHHmmss") + ".aac");
                }
                file = new File(path);
                if (!file.Exists())
                {
                    file.CreateNewFile();
                }

                //创建MediaRecorder对象
                mRecorder = new MediaRecorder();
                //设置MediaRecorder的音频源为麦克风
                mRecorder.SetAudioSource(AudioSource.Mic);
                //设置MediaRecorder录制的音频格式
                mRecorder.SetOutputFormat(OutputFormat.ThreeGpp);
                //设置MediaRecorder录制音频的编码
                mRecorder.SetAudioEncoder(AudioEncoder.Aac);
                //设置录制好的音频文件保存路径  
                mRecorder.SetOutputFile(file.AbsolutePath);
                //录音准备
                mRecorder.Prepare();
                //开始录音
                mRecorder.Start();
            }
            catch (Exception ex)
            {
                // Cleanup runs only when file was already set. A failure before that point (no SD
                // card, or a recording already running) therefore leaves the current recorder
                // untouched. Otherwise the half-built recorder is released and the file is deleted
                // before the exception is rethrown.
                if (file != null)
                {
                    if (mRecorder != null)
                    {
                        mRecorder.Release();
                        mRecorder.Dispose();
                        mRecorder = null;
                    }
                    FileUtil.DeletFile(file);
                }
                throw ex;
            }
            return file;
        }

        /// <summary>
        /// Returns at once when no recorder exists. Stop, Reset, Release and Dispose run in that
        /// order, and if any of them throws, the field is still cleared so a later BeginRecordAudio
        /// is not blocked.
        /// </summary>
        public void StopReord()
        {
            try
            {
                if (mRecorder == null)
                {
                    return;
                }
                //停止录音
                mRecorder.Stop();
                mRecorder.Reset();
                mRecorder.Release();
                mRecorder.Dispose();
                mRecorder = null;
            }
            catch (Exception)
            {
                mRecorder = null;
            }
        }
    }
}
