/*
 * Loads images from a file path or a content Uri, downsamples them while decoding to fit the
 * limits from AttachmentBL.GetImagePicProp, and rotates them upright according to EXIF
 * orientation. Results are returned as a Bitmap or as a JPEG MemoryStream. Each entry point reads
 * the angle with ReadPictureDegree, builds decode options in CreateBitmapOptions (a bounds-only
 * pass, then a sample size), decodes through Decode, and for a nonzero angle draws a rotated copy
 * with a Matrix. Uri inputs are turned into a path by CommonUtils.GetRealPath for the EXIF read,
 * but their pixels are read through the ContentResolver. Smaller helpers scale, crop and overlay
 * bitmaps.
 */
using System;
using System.IO;

using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Graphics;
using ExifInterface = Android.Media.ExifInterface;
using Android.Util;

namespace SELVADEX.APP
{
    public class BitmapUtil
    {
        /// <summary>
        /// 获取压缩后的图片流数据
        /// </summary>
        /// <returns>图片的流</returns>
        /// <param name="context">Context.</param>
        /// <param name="imgUri">Image URI.</param>
        /// <param name="attImageType"></param>
        public static Stream GetCorrectedCompressImageStream(Context context, Android.Net.Uri imgUri, SELVADEX.BL.AttachmentImageType attImageType = SELVADEX.BL.AttachmentImageType.PostPhoto)
        {
            // MaxWidth is passed as both the width and the height limit below, so the image is
            // fitted into a square box.
            var imageType = SELVADEX.BL.AttachmentBL.GetImagePicProp(attImageType);
            var path = CommonUtils.GetRealPath(context, imgUri);
            int orientation = ReadPictureDegree(path);
            // No need to do any transform
            if (orientation == 0)
            {
                // Without rotation, the downsampled image is encoded straight to JPEG.
                return GetCompressImageStream(context, imgUri, imageType.MaxWidth, imageType.MaxWidth, imageType.JpegQuality);
            }

            Matrix matrix = new Matrix();
            // Rotating about the origin is enough, because CreateBitmap with a matrix sizes the
            // new bitmap to the transformed bounds; a 90 or 270 degree turn swaps width and
            // height.
            matrix.PostRotate((float)orientation);
            using (var img = GetCompressBitmap(context, imgUri, imageType.MaxWidth, imageType.MaxWidth, imageType.JpegQuality))
            using (var newImg = Bitmap.CreateBitmap(img, 0, 0, img.Width, img.Height, matrix, true))
            {
                // The stream is handed to the caller while its position is still at the end of the
                // written JPEG, so readers must seek to 0 first.
                MemoryStream ms = new MemoryStream();
                newImg.Compress(Bitmap.CompressFormat.Jpeg, imageType.JpegQuality, ms);
                // Recycle frees the pixel memory immediately, ahead of the dispose at the end of
                // the using blocks.
                img.Recycle();
                newImg.Recycle();
                return ms;
            }
        }
        public static Stream GetCorrectedCompressImageStream(Context context, string path, SELVADEX.BL.AttachmentImageType attImageType = SELVADEX.BL.AttachmentImageType.PostPhoto)
        {
            var imageType = SELVADEX.BL.AttachmentBL.GetImagePicProp(attImageType);
            int orientation = ReadPictureDegree(path);
            // No need to do any transform
            if (orientation == 0)
            {
                return GetCompressImageStream(context, path, imageType.MaxWidth, imageType.MaxWidth, imageType.JpegQuality);
            }

            Matrix matrix = new Matrix();
            matrix.PostRotate((float)orientation);
            using (var img = GetCompressBitmap(context, path, imageType.MaxWidth, imageType.MaxWidth, imageType.JpegQuality))
            {

                // A file that cannot be decoded yields null instead of a stream.
                if (img == null)
                {
                    return null;
                }
                Bitmap newImg = Bitmap.CreateBitmap(img, 0, 0, img.Width, img.Height, matrix, true);
                try
                {
                    if (newImg == null)
                    {
                        return null;
                    }
                    MemoryStream ms = new MemoryStream();
                    newImg.Compress(Bitmap.CompressFormat.Jpeg, imageType.JpegQuality, ms);
                    img.Recycle();
                    newImg.Recycle();
                    return ms;
                }
                finally
                {
                    // The rotated copy is disposed on every path, including the early null return.
                    newImg?.Dispose ();
                }
            }
        }
        /// <summary>
        /// 获取缩略图的Bitmap
        /// </summary>
        /// <returns>缩略图</returns>
        /// <param name="context">Context.</param>
        /// <param name="imgUri">Image URI.</param>
        /// <param name="attImgType"></param>
        public static Bitmap GetCorrectedThumbnailBitmap(Context context, Android.Net.Uri imgUri, SELVADEX.BL.AttachmentImageType attImgType = SELVADEX.BL.AttachmentImageType.Thumb)
        {
            var bmpProp = SELVADEX.BL.AttachmentBL.GetImagePicProp(attImgType);
            // Uses the size limits for the given attachment type, Thumb by default, with MaxWidth
            // as both limits.
            return GetCorrectedThumbnailBitmap(context, imgUri, bmpProp.MaxWidth, bmpProp.MaxWidth, bmpProp.JpegQuality);
        }

        /// <summary>
        /// Returns a Bitmap that the caller owns. When rotation is needed, only the rotated copy
        /// survives.
        /// </summary>
        public static Bitmap GetCorrectedThumbnailBitmap(Context context, Android.Net.Uri imgUri, int width, int height, int jpegQuality = 80)
        {
            var path = CommonUtils.GetRealPath(context, imgUri);
            int orientation = ReadPictureDegree(path);

            // No need to do any transform
            if (orientation == 0)
            {
                return GetCompressBitmap(context, imgUri, width, height, jpegQuality);
            }

            Matrix matrix = new Matrix();
            matrix.PostRotate((float)orientation);
            using (var img = GetCompressBitmap(context, imgUri, width, height, jpegQuality))
            {
                Bitmap newImg = Bitmap.CreateBitmap(img, 0, 0, img.Width, img.Height, matrix, true);
                // The unrotated source is recycled because only the rotated copy is returned.
                img.Recycle();
                return newImg;
            }
        }
        /// <summary>
        /// 获取缩略图的Bitmap
        /// </summary>
        /// <returns>缩略图</returns>
        /// <param name="context">Context.</param>
        /// <param name="path"></param>
        /// <param name="attImgType"></param>
        public static Bitmap GetCorrectedThumbnailBitmap(Context context, string path, SELVADEX.BL.AttachmentImageType attImgType = SELVADEX.BL.AttachmentImageType.Thumb)
        {
            var bmpProp = SELVADEX.BL.AttachmentBL.GetImagePicProp(attImgType);
            return GetCorrectedThumbnailBitmap(context, path, bmpProp.MaxWidth, bmpProp.MaxWidth, bmpProp.JpegQuality);
        }

        public static Bitmap GetCorrectedThumbnailBitmap(Context context, string path, int width, int height, int jpegQuality = 80)
        {
            int orientation = ReadPictureDegree(path);

            // No need to do any transform
            if (orientation == 0)
            {
                // The angle is 0, so the decoded bitmap is returned as is.
                return GetCompressBitmap(context, path, width, height, jpegQuality);
            }

            Matrix matrix = new Matrix();
            matrix.PostRotate((float)orientation);
            using (var img = GetCompressBitmap(context, path, width, height, jpegQuality))
            {
                Bitmap newImg = Bitmap.CreateBitmap(img, 0, 0, img.Width, img.Height, matrix, true);
                img.Recycle();
                return newImg;
            }
        }
        /// <summary>
        /// 获取压缩后的图片《Bitmap方式》
        /// </summary>
        /// <returns>图片的Bitmap</returns>
        /// <param name="context">Context.</param>
        /// <param name="imgUri">Image URI.</param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="jpegQuality"></param>
        public static Bitmap GetCompressBitmap(Context context, Android.Net.Uri imgUri, int width, int height, int jpegQuality = 80)
        {
            // Two passes: CreateBitmapOptions reads the bounds, then Decode loads the pixels with
            // the computed sample size.
            BitmapFactory.Options options = CreateBitmapOptions(context, imgUri, width, height, jpegQuality);
            // With path and data both null, Decode takes its Uri branch and opens a new input
            // stream.
            return Decode(null, null, context, imgUri, options);
        }

        public static Bitmap GetCompressBitmap(Context context, string path, int width, int height, int jpegQuality = 80)
        {
            BitmapFactory.Options options = CreateBitmapOptions(context, path, width, height, jpegQuality);
            // A non-null path makes Decode use BitmapFactory.DecodeFile.
            return Decode(path, null, context, null, options);
        }

        /// <summary>
        /// 按照比例压缩图片
        /// </summary>
        /// <returns>压缩后的图片流</returns>
        /// <param name="context">Context.</param>
        /// <param name="imgUri">图片的URI.</param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="jpegQuality"></param>
        public static Stream GetCompressImageStream(Context context, Android.Net.Uri imgUri, int width, int height, int jpegQuality = 80)
        {
            MemoryStream ms = new MemoryStream();
            using (var bitmap = GetCompressBitmap(context, imgUri, width, height, jpegQuality))
            {
                // Encodes at jpegQuality into the stream, which is left positioned at its end.
                bitmap.Compress(Android.Graphics.Bitmap.CompressFormat.Jpeg, jpegQuality, ms);
                bitmap.Recycle();
            }
            return ms;
        }

        public static Stream GetCompressImageStream(Context context, string path, int width, int height, int jpegQuality = 80)
        {
            MemoryStream ms = new MemoryStream();
            using (var bitmap = GetCompressBitmap(context, path, width, height, jpegQuality))
            {
                // An undecodable file returns null, and the empty stream is dropped.
                if (bitmap == null)
                {
                    return null;
                }
                bitmap.Compress(Android.Graphics.Bitmap.CompressFormat.Jpeg, jpegQuality, ms);
                bitmap.Recycle();
            }
            return ms;
        }

        /// <summary>
        /// 按照最初依据的比例来计算缩放值
        /// </summary>
        /// <returns>The image scale radio.</returns>
        /// <param name="imgWidth">Image width.</param>
        /// <param name="imgHeight">Image height.</param>
        /// <param name="reqWidth">Req width.</param>
        /// <param name="reqHeight">Req height.</param>
        public static float GetImageScaleRadio(int imgWidth, int imgHeight, int reqWidth, int reqHeight)
        {
            var height = imgHeight;
            var width = imgWidth;

            float scale = 1.0f;
            if (width > reqWidth || height > reqHeight)
            {
                var widthHeightRadio = height * reqWidth / reqHeight;
                if (width >= widthHeightRadio)
                    scale = width * 1f / reqWidth;
                else
                    scale = height * 1f / reqHeight;

            }
            // Floors the result at 0.01, so callers that divide by it never divide by zero.
            return Math.Max(scale, 0.01f);
        }

        /// <summary>
        /// 根据限宽、限高模版生成缩略图。
        /// 根据指定bitmap为准计算出存储空间图片大小， 并根据计算出的大小生成缩略图。
        /// </summary>
        /// <param name="context"></param>
        /// <param name="fileName">文件全路径名称</param>
        /// <param name="imgType"></param>
        public static Bitmap GetUriBitmap(Context context, string fileName, SELVADEX.BL.AttachmentImageType imgType)
        {
            // A null or empty name returns null before any file is touched.
            if (string.IsNullOrEmpty(fileName))
            {
                return null;
            }
            var imageType = SELVADEX.BL.AttachmentBL.GetImagePicProp(imgType);
            return GetCompressBitmap(context, fileName, imageType.MaxWidth, imageType.MaxWidth, imageType.JpegQuality);
        }
#region Private Static Method
        /// <summary>
        /// The first non-null source among path, data and uri is used; if all are null, the method
        /// returns null. The Uri branch needs a context and opens a new stream on every call, so a
        /// Uri image is read once for its bounds and again for its pixels.
        /// </summary>
        public static Bitmap Decode(string path, byte[] data, Context context, Android.Net.Uri uri, Android.Graphics.BitmapFactory.Options options)
        {
            Bitmap bmp = null;
            if (path != null)
            {
                bmp = BitmapFactory.DecodeFile(path, options);
            }
            else if (data != null)
            {
                bmp = BitmapFactory.DecodeByteArray(data, 0, data.Length, options);
            }
            else if (uri != null)
            {
                var cr = context.ContentResolver;
                using (var inputStream = cr.OpenInputStream(uri))
                {
                    bmp = BitmapFactory.DecodeStream(inputStream, null, options);
                }
            }
            return bmp;

        }
        /// <summary>
        /// 读取图片的旋转的角度
        /// </summary>
        /// <returns>图片旋转的角度</returns>
        /// <param name="path">图片绝对路径</param>
        public static int ReadPictureDegree(string path)
        {
            // Maps EXIF orientation codes 5 and 6 to 90, 3 and 4 to 180, and 7 and 8 to 270. A
            // missing tag defaults to Normal, and Normal and any other value give 0. Nothing here
            // catches failures from opening the path.
            int degree = 0;
            ExifInterface exifInterface = new ExifInterface(path);
            int orientation = exifInterface.GetAttributeInt(ExifInterface.TagOrientation, (int)Android.Media.Orientation.Normal);
            switch (orientation)
            {
                case 6:
                case 5:
                    degree = 90;
                    break;
                case 3:
                case 4:
                    degree = 180;
                    break;
                case 8:
                case 7:
                    degree = 270;
                    break;
            }
            return degree;
        }

        private static Android.Graphics.BitmapFactory.Options GetImageInfoOptions(string path, byte[] data, Context context, Android.Net.Uri imaUri)
        {
            Android.Graphics.BitmapFactory.Options options = new Android.Graphics.BitmapFactory.Options();
            // With InJustDecodeBounds set, Decode fills only OutWidth and OutHeight and allocates
            // no pixels.
            options.InJustDecodeBounds = true;
            Decode(path, data, context, imaUri, options);
            return options;
        }

        private static Android.Graphics.BitmapFactory.Options CreateBitmapOptions(Context context, string path, int width, int height, int jpegQuality = 80)
        {
            BitmapFactory.Options options = GetImageInfoOptions(path, null, context, null);
            // Turns the scale back into a target size. For 4000x3000 at scale 3.125, the targets
            // are ceil(1280.1) = 1281 and ceil(960.1) = 961.
            // CalculateInSampleSizeWithWidthAndHeight then picks width as the limiting side
            // (3000*1281/961 = 3998, and 4000 >= 3998) and rounds 4000/1281 = 3.12 to 3.
            var scaleRatio = GetImageScaleRadio(options.OutWidth, options.OutHeight, width, height);
            var resultOptions = new Android.Graphics.BitmapFactory.Options()
            {
                InJustDecodeBounds = false,
                InSampleSize = CalculateInSampleSizeWithWidthAndHeight(options, (int)Math.Ceiling(options.OutWidth * 1.0 / scaleRatio + 0.1), (int)Math.Ceiling(options.OutHeight * 1.0 / scaleRatio + 0.1)),
            };
            return resultOptions;
        }

        private static Android.Graphics.BitmapFactory.Options CreateBitmapOptions(Context context, Android.Net.Uri imgUri, int width, int height, int jpegQuality = 80)
        {
            BitmapFactory.Options options = GetImageInfoOptions(null, null, context, imgUri);
            var scaleRatio = GetImageScaleRadio(options.OutWidth, options.OutHeight, width, height);
            var resultOptions = new Android.Graphics.BitmapFactory.Options()
            {
                InJustDecodeBounds = false,
                InSampleSize = ((int)scaleRatio),
            };
            return resultOptions;
        }

        /// <summary>
        /// 按照缩放比例设置缩放参数
        /// </summary>
        /// <returns>The in sample size with width and height.</returns>
        /// <param name="options">Options.</param>
        /// <param name="reqWidth">Req width.</param>
        /// <param name="reqHeight">Req height.</param>
        public static int CalculateInSampleSizeWithWidthAndHeight(
            Android.Graphics.BitmapFactory.Options options, int reqWidth, int reqHeight)
        {
            var height = options.OutHeight;
            var width = options.OutWidth;

            int inSampleSize = 1;
            if (width > reqWidth || height > reqHeight)
            {
                var widthHeightRadio = height * reqWidth / reqHeight;
                if (width >= widthHeightRadio)
                    inSampleSize = (int)Math.Round(1.0 * width / (double)reqWidth);
                else
                    inSampleSize = (int)Math.Round(height * 1.0 / (double)reqHeight);
            }
            return inSampleSize;
        }

        /// <summary>
        /// 根据指定的宽和高缩放图片
        /// </summary>
        /// <returns>The bitmap.</returns>
        /// <param name="src">Source.</param>
        /// <param name="desWidth">Des width.</param>
        /// <param name="desHeight">Des height.</param>
        public static Android.Graphics.Bitmap ZoomBitmap(Android.Graphics.Bitmap src, int desWidth, int desHeight)
        {
            if (null == src)
            {
                return null;
            }
            var width = src.Width;
            var height = src.Height;
            var scaleWidth = (float)(desWidth) / width;
            var scaleHeight = (float)(desHeight) / height;
            Android.Graphics.Matrix matrix = new Android.Graphics.Matrix();
            matrix.PostScale(scaleWidth, scaleHeight);
            Android.Graphics.Bitmap bmp = Android.Graphics.Bitmap.CreateBitmap(src, 0, 0, width, height, matrix, true);
            return bmp;
        }
        /// <summary>
        /// 缩放图片
        /// </summary>
        /// <returns>The bitmap.</returns>
        /// <param name="src">Source.</param>
        /// <param name="scaleWidth">Scale width.</param>
        /// <param name="scaleHeight">Scale height.</param>
        public static Android.Graphics.Bitmap ZoomBitmap(Android.Graphics.Bitmap src, float scaleWidth, float scaleHeight)
        {

            if (null == src)
            {
                return null;
            }
            Android.Graphics.Matrix matrix = new Android.Graphics.Matrix();
            matrix.PostScale(scaleWidth, scaleHeight);
            Android.Graphics.Bitmap bmp = Android.Graphics.Bitmap.CreateBitmap(src, 0, 0, src.Width, src.Height, matrix, true);
            return bmp;
        }

        //图片剪切
        public static Android.Graphics.Bitmap CutBitmap(Android.Graphics.Bitmap src, Android.Graphics.Rect rect, Android.Graphics.Bitmap.Config config)
        {
            var width = rect.Width();
            var height = rect.Height();
            Android.Graphics.Bitmap bmp = Android.Graphics.Bitmap.CreateBitmap(width, height, config);
            Android.Graphics.Canvas canvas = new Android.Graphics.Canvas(bmp);
            Android.Graphics.Rect destRect = new Android.Graphics.Rect(0, 0, width, height);
            canvas.DrawBitmap(src, rect, destRect, null);
            return bmp;
        }

        //混合图片
        public static Android.Graphics.Bitmap MixtureBitmap(

            Android.Graphics.Bitmap srcBitmap,
            Android.Graphics.Bitmap markBitmap,
            Android.Graphics.Bitmap.Config config)
        {
            if (null == srcBitmap)
            {
                return null;
            }
            var srcWidth = srcBitmap.Width;
            var srcHeight = srcBitmap.Height;
            var markWidth = markBitmap.Width;
            var markHeight = markBitmap.Height;
            Android.Graphics.Bitmap bmp = Android.Graphics.Bitmap.CreateBitmap(srcWidth, srcHeight, config);
            Android.Graphics.Canvas canvas = new Android.Graphics.Canvas(bmp);
            canvas.DrawBitmap(srcBitmap, 0, 0, null);
            canvas.DrawBitmap(markBitmap, srcWidth / 2 - markWidth / 2, srcHeight / 2 - markHeight / 2, null);
            canvas.Save(Android.Graphics.SaveFlags.All);
            canvas.Restore();
            return bmp;
        }
        #endregion Private Static Method
    }
}
