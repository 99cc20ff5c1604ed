/*
 * A dialog that shows a camera preview and records a short MP4 video from the camera and
 * microphone. When the preview surface is created, the dialog opens camera 0 and starts the
 * preview. Start configures a MediaRecorder on that camera and begins writing to a timestamped
 * file. Stop ends the recording, writes a JPEG thumbnail next to the video and dismisses the
 * dialog. Cancel releases the recorder and deletes the file. The camera and recorder fields are
 * shared by these paths and are set to null whenever releaseMediaRecorder frees them, so a later
 * start opens them again. The remaining public methods look up videos and thumbnails in the system
 * media store.
 */
using System;
using Android.Content;
using Android.Hardware;
using Android.Media;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using System.IO;
using Java.IO;
using Android.Database;
using SELVADEX.BL;
using Android.Runtime;
using Android.Provider;
using Android.Util;
namespace SELVADEX.APP
{
    public class VideoRecordDiaglog : Android.App.Dialog, ISurfaceHolderCallback
    {
        Button start;
        Button stop;
        MediaRecorder mediarecorder;
        SurfaceView surfaceview;
        ISurfaceHolder surfaceHolder;
        /// <summary>
        /// Full path of the current recording, set in mediaRecordPrepare and cleared by Cancel
        /// after the file is deleted.
        /// </summary>
        public string path;
        private Android.Hardware.Camera camera;
        private Context _context;
        public Bitmap thumbBitmap;
        public string thumbImgPath;
        public VideoRecordDiaglog(Context context, int style)
            : base(context, style)
        {
            _context = context;
            init();
        }

        private void init()
        {
            SetContentView(Resource.Layout.video_diaglog);
            SetCanceledOnTouchOutside(true);
            start = FindViewById<Button>(Resource.Id.start);
            stop = FindViewById<Button>(Resource.Id.stop);
            start.Click += StartClick;
            stop.Click += StopClick;
            surfaceview = FindViewById<SurfaceView>(Resource.Id.surfaceView);
            surfaceHolder = surfaceview.Holder;
            surfaceHolder.AddCallback(this);
            // Push-buffer surfaces are what camera preview needed on early Android versions; newer
            // versions set this type themselves and ignore the call.
            surfaceHolder.SetType(SurfaceType.PushBuffers);
        }

        /// <summary>
        /// The recorder is released first so the file is complete before the thumbnail is read from
        /// it. The JPEG takes the same name with .mp4 replaced by .jpg. Any exception is only
        /// written to the console, and the dialog then stays open.
        /// </summary>
        private void StopClick(object sender, System.EventArgs e)
        {
            try
            {
                releaseMediaRecorder();
                using (FileStream outstream = System.IO.File.Create(path.Replace(".mp4", ".jpg")))
                {
                    Bitmap bitmap = ThumbnailUtils.CreateVideoThumbnail(path, ThumbnailKind.MicroKind);
                    bitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, outstream);
                }
                Dismiss();
            }
            catch (System.Exception ex)
            {

                System.Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// MediaRecorder.Stop throws when no valid data was recorded, for example if stop follows
        /// start at once. That exception is swallowed so Release still runs. Because of the early
        /// return, the camera is released here only when a recorder exists.
        /// </summary>
        private void releaseMediaRecorder()
        {
            if (mediarecorder == null)
            {
                return;
            }
            try
            {
                mediarecorder.Stop();
            }
            catch (System.Exception)
            {
            }
            mediarecorder.Release();
            mediarecorder = null;
            if (camera == null)
                return;
            camera.Release();
            camera = null;
        }

        /// <summary>
        /// Order matters: the recorder must be prepared before Start. The buttons then swap so only
        /// Stop is offered.
        /// </summary>
        private void StartClick(object sender, System.EventArgs e)
        {
            mediaRecordPrepare();
            mediarecorder.Start();
            start.Visibility = ViewStates.Gone;
            stop.Visibility = ViewStates.Visible;
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
        }

        /// <summary>
        /// Closing by back press or by touching outside goes through here, so a cancelled recording
        /// does not leave a file behind.
        /// </summary>
        public override void Cancel()
        {
            base.Cancel();
            releaseMediaRecorder();
            if (!string.IsNullOrEmpty(path))
            {
                Java.IO.File file = new Java.IO.File(path);
                file.Delete();
                path = "";
            }
        }
        /// <summary>
        /// The setup is skipped entirely when no camera is open. The calls follow MediaRecorder's
        /// required order: sources, then output format, then encoders and settings, then output
        /// file, and finally Prepare.
        /// </summary>
        private void mediaRecordPrepare()
        {
            mediaRecordInit();

            if (camera != null)
            {
                camera.SetDisplayOrientation(90);
                // Unlocking hands the camera over to MediaRecorder. Without it, SetCamera and
                // recording fail.
                camera.Unlock();
                mediarecorder.SetCamera(camera);
                //录音来源
                mediarecorder.SetAudioSource(AudioSource.Mic);
                //视频拍摄来源
                mediarecorder.SetVideoSource(VideoSource.Camera);

                //设置视频输出格式 
                mediarecorder.SetOutputFormat(OutputFormat.Mpeg4);

                //设置视频编码

                mediarecorder.SetVideoEncoder(VideoEncoder.H264);

                //设置音频编码
                mediarecorder.SetAudioEncoder(AudioEncoder.Aac);
                
                //视频的大小
                mediarecorder.SetVideoSize(160, 120);
                // Stores a 90-degree rotation in the file so players show the portrait recording
                // upright. The maximum duration is 60,000 ms, or one minute.
                mediarecorder.SetOrientationHint(90);
                //录制视频持续时间
                mediarecorder.SetMaxDuration(1000*60);
                mediarecorder.SetVideoFrameRate(20);
                mediarecorder.SetPreviewDisplay(surfaceHolder.Surface);

                // The name is the current time down to the second, so two recordings started
                // within the same second share a path.
                path = CreateSavePath(AttachmentTypeEnum.Video, DateTime.Now.ToString("yyyyMMddHHmmss") + ".mp4");


                mediarecorder.SetOutputFile(path);
                //准备录像
                mediarecorder.Prepare();
            }
        }

        /// <summary>
        /// Returns root/ucuxvideo/&lt;enum member name&gt;/name and creates the folder if needed.
        /// Without a name, Video gives root/ucuxvideo/Video/yyyyMMddHHmmss.jpg.
        /// </summary>
        public string CreateSavePath(AttachmentTypeEnum typeEnum, string saveName = null)
        {
            string phoneFilePath = System.IO.Path.Combine(getSDPath(), "ucuxvideo", typeEnum.ToString());
            if (!Directory.Exists(phoneFilePath))
            {
                Directory.CreateDirectory(phoneFilePath);
            }
            return System.IO.Path.Combine(phoneFilePath, (string.IsNullOrEmpty(saveName) ? DateTime.Now.ToString("yyyyMMddHHmmss") + ".jpg" : saveName));
        }
        /// <summary>
        /// Uses external storage when it is mounted and otherwise falls back to the app's private
        /// files directory.
        /// </summary>
        public string getSDPath()
        {
            Java.IO.File sdDir = _context.FilesDir;
            bool sdCardExist = global::Android.OS.Environment.ExternalStorageState
               .Equals(global::Android.OS.Environment.MediaMounted);
            if (sdCardExist)
            {
                sdDir = global::Android.OS.Environment.ExternalStorageDirectory;
            }
            return sdDir.ToString();
        }


        /// <summary>
        /// Reuses an existing recorder and camera and creates only what is missing. Camera id 0 is
        /// the first camera the device lists.
        /// </summary>
        private void mediaRecordInit()
        {
            //作为媒体来源，capture媒体
            if (mediarecorder == null)
            {
                mediarecorder = new MediaRecorder();
            }
            //获得摄像头的实例
            if (camera == null)
            {
                camera = Android.Hardware.Camera.Open(0);
            }
            camera.SetDisplayOrientation(90);
        }


        public void SurfaceChanged(ISurfaceHolder holder, Android.Graphics.Format format, int width, int height)
        {
            surfaceHolder = holder;
        }

        /// <summary>
        /// Recording can start only after this callback has opened the camera and bound its preview
        /// to the new surface.
        /// </summary>
        public void SurfaceCreated(ISurfaceHolder holder)
        {
            surfaceHolder = holder;
            mediaRecordInit();
            camera.SetPreviewDisplay(surfaceHolder);
            camera.StartPreview();
        }

        /// <summary>
        /// Whenever the surface goes away, the recorder and camera are freed, which stops any
        /// recording in progress.
        /// </summary>
        public void SurfaceDestroyed(ISurfaceHolder holder)
        {
            surfaceHolder = holder;
            releaseMediaRecorder();
        }

        /// <summary>
        /// Asks the media scanner to index the file and inserts a video row with path, description
        /// and MIME type. It returns the numeric id from the last segment of the new row's URI, so
        /// .../video/media/42 gives 42. Any failure, such as a null URI, returns 0.
        /// </summary>
        int boardcastToSystem(Java.IO.File newFile)
        {
            //获得文件Uri
            var data = Android.Net.Uri.FromFile(newFile);
            var intent = new Intent(Intent.ActionMediaScannerScanFile, data);
            _context.SendBroadcast(intent);
            //插入视频配置
            ContentValues videoValues = new ContentValues();
            videoValues.Put(MediaStore.Video.VideoColumns.Data, newFile.ToString());
            //设置视频的描述
            videoValues.Put(MediaStore.Video.VideoColumns.Description, "save video ---");
            videoValues.Put(MediaStore.Video.VideoColumns.MimeType, "video/mp4");
            ContentResolver resolver = _context.ContentResolver;
            var videoUri = MediaStore.Video.Media.ExternalContentUri;
            var uri = resolver.Insert(videoUri, videoValues);

            try
            {
                string id = uri.ToString();
                int lastSlash = id.LastIndexOf("/");
                string fileId = id.Substring(lastSlash + 1, id.Length - lastSlash - 1);
                return Convert.ToInt32(fileId);

            }
            catch (System.Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// 根据存储的视频的物理文件地址 返回相对应的媒体库fileUri
        /// </summary>
        /// <param name="picPath"></param>
        /// <returns></returns>
        public Android.Net.Uri GetUriByFilePath(string picPath)
        {
            // Scans every external video row for one whose stored path equals picPath and builds
            // the content URI from its _ID. It returns null when none matches, and the context
            // must be an Activity for ManagedQuery.
            Android.Net.Uri baseVideoUri = Android.Net.Uri.Parse("content://media/external/video/media");
            Android.Net.Uri videoUri = null;

            ICursor cur = ((Android.App.Activity)_context).ManagedQuery(MediaStore.Video.Media.ExternalContentUri, null, null, null, "title");
            cur.MoveToFirst();
            while (!cur.IsAfterLast)
            {
                string fileName = cur.GetString(cur.GetColumnIndex(MediaStore.Video.Media.InterfaceConsts.Data));
                if (picPath.Equals(fileName))
                {
                    int _ID = cur.GetInt(cur.GetColumnIndex(MediaStore.Video.Media.InterfaceConsts.Id));
                    videoUri = Android.Net.Uri.WithAppendedPath(baseVideoUri, "" + _ID);
                    break;
                }
                cur.MoveToNext();
            }
            if (cur != null)
                cur.Close();
            return videoUri;
        }

        /// <summary>
        /// Does a linear scan of the thumbnails table for a matching video_id and returns that
        /// thumbnail's file path, or "" when none matches.
        /// </summary>
        public string GetThumbPathByVideo(int videoID)
        {
            string path = "";
            ICursor cursor = ((Android.App.Activity)_context).ManagedQuery(MediaStore.Video.Thumbnails.ExternalContentUri, null, null, null, "video_id ASC");
            cursor.MoveToFirst();
            while (!cursor.IsAfterLast)
            {
                int _v = cursor.GetInt(cursor.GetColumnIndex(MediaStore.Video.Thumbnails.VideoId));
                if (videoID.Equals(_v))
                {
                    path = cursor.GetString(cursor.GetColumnIndex(MediaStore.Video.Thumbnails.Data));
                    break;
                }
                cursor.MoveToNext();
            }
            if (cursor != null)
                cursor.Close();
            return path;
        }

        /// <summary>
        /// Reads the first row for the URI and returns the media store's micro thumbnail for that
        /// video id. It also stores the row's data path in thumbImgPath. A null URI or a query with
        /// no rows gives null.
        /// </summary>
        public Bitmap GetBitmapByUri(Android.Net.Uri uri)
        {
            Bitmap thumb = null;
            if (uri == null)
            {
                return null;
            }
            Android.Database.ICursor cursor = _context.ContentResolver.Query(uri, null, null, null, null);
            if (cursor != null && cursor.MoveToNext())
            {
                int _id = cursor.GetInt(cursor.GetColumnIndex(MediaStore.Video.VideoColumns.Id));
                string filePath = cursor.GetString(cursor.GetColumnIndex(MediaStore.Video.VideoColumns.Data));
                thumb = MediaStore.Video.Thumbnails.GetThumbnail(_context.ContentResolver, _id, VideoThumbnailKind.MicroKind, null);
                thumbImgPath = cursor.GetString(cursor.GetColumnIndex(MediaStore.Video.VideoColumns.Data));           
                cursor.Close();
            }
            return thumb;
        }
    }
}
