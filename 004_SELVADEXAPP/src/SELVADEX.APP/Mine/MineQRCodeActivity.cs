/*
 * Draws a QR code on demand. When the button is tapped, it encodes a fixed string at a size
 * derived from the screen width. It then overlays the app launcher icon, scaled to a fifth of that
 * size, and shows the combined bitmap in the ImageView. Nothing is drawn until the button is
 * pressed.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using SELVADEX.BL;
using JG.AppCore;

namespace SELVADEX.APP
{
    /// <summary>
    /// 二维码。
    /// 用于直接生成二维码
    /// </summary>
    [Activity(Label = "My Activity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class MineQRCodeActivity : BaseProtectedActivity
    {
        Button qrCodeBtn;
        ImageView qrImg;
        /// <summary>
        /// Setup failures show a non-cancellable dialog whose button finishes the activity.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);
                SetContentView(Resource.Layout.QRCodeLayout);
                FindViews();
            }
            catch (Exception)
            {
                BasedComs.Droid.ToolTips.MyAltertDialogBuilder builder = new BasedComs.Droid.ToolTips.MyAltertDialogBuilder(this);
                builder.ShowNoCancel("初始化错误!", () =>
                {
                    Finish();
                }, false);
            }
        }

        void FindViews()
        {
            qrCodeBtn = FindViewById<Button>(Resource.Id.minesettingaccount_codebtn);
            qrCodeBtn.Click += qrCodeBtn_Click;
            qrImg= FindViewById<ImageView>(Resource.Id.minesettingaccount_qrimg);
        }

        void qrCodeBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Integer math divides before multiplying, giving about 7/11 of the screen width.
                // For example, 1080 pixels gives 1080 / 11 = 98, then 98 * 7 = 686. The code is
                // square because the same value is used for both sides.
                int size = Resources.DisplayMetrics.WidthPixels / 11 * 7;
                // The encoded text is a constant, so every tap produces the same code and differs
                // only by the current screen width.
                Bitmap qrBm = ZXingHandler.Create2DCode("sampleqrcontentsampleqrcontentsampleqrcontentsampleqrcontentsampleqrcontentsampleqrcontent", size, size);

                // The icon is scaled to a fifth of the code's side, for example 686 / 5 = 137
                // pixels. Keeping it small leaves most of the code's modules visible under it.
                int qrSize = size/5;
                Bitmap logoBm = BitmapUtil.ZoomBitmap(BitmapFactory.DecodeResource(Resources, Resource.Drawable.ic_launcher), qrSize, qrSize);
                // The icon bitmap is combined with the code bitmap to form the final image, which
                // replaces whatever the ImageView showed before.
                Bitmap bm = BitmapUtil.MixtureBitmap(qrBm, logoBm, Bitmap.Config.Argb8888);
                qrImg.SetImageBitmap(bm);
            }
            catch (Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), BasedComs.Droid.ToolTips.MessageType.Info);
            }
        }
    }

}
