/*
 * Shows a QR code for a string passed in the launching Intent, with a header card above it.
 * OnCreate sets the layout and FindViews binds the views. InitViews then reads the Intent extras
 * before running InitHeadView and InitQrImg, both of which rely on qrStr and headPic being set
 * first. InitHeadView parses the QR content as a custom-scheme call and, for a VCARD method, fills
 * the name, second line and icon according to the card type. InitQrImg sizes the image to three
 * fifths of the screen width and draws the code into it.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using System;
using BasedComs.Droid;
using BasedComs.Droid.Managers;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Label = "QRCodeActivity", MainLauncher = false)]
    public class QRCodeActivity : Activity
    {


        private TextView qrTip;
        private TextView headerTitle;
        private TextView text1;
        private TextView text2;
        private ImageView qrImg;
        private ImageView img;
        private HomeButton homeBtn;

        /// <summary>
        /// Must be supplied by the Intent, because InitHeadView calls ToLower on it straight away.
        /// </summary>
        private string qrStr;
        /// <summary>
        /// Side length in pixels of the square QR image; set in InitQrImg.
        /// </summary>
        private int width;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.QRCodeLayout);
            FindViews();
            InitViews();
        }

        private void FindViews()
        {
            homeBtn = FindViewById<HomeButton>(Resource.Id.homeBtn);
            headerTitle = FindViewById<TextView>(Resource.Id.headerTitle);
            qrTip = FindViewById<TextView>(Resource.Id.qr_tip);
            qrImg = FindViewById<ImageView>(Resource.Id.qr_img);
            img = FindViewById<ImageView>(Resource.Id.img);
            text1 = FindViewById<TextView>(Resource.Id.text1);
            text2 = FindViewById<TextView>(Resource.Id.text2);
        }

        private void InitViews()
        {
            var title = Intent.GetStringExtra(BasedConstants.TitleKey);
            headerTitle.Text = title;

            var backStr = Intent.GetStringExtra(BasedConstants.BackStringKey);
            homeBtn.TitleString = string.IsNullOrEmpty(backStr) ? "返回" : backStr;
            // Read before InitHeadView runs, which loads it as the avatar on top of the type icon.
            headPic = Intent.GetStringExtra(BasedConstants.StringLabelKey);
            qrTip.Text = Intent.GetStringExtra(BasedConstants.StringLabelKey2);
            qrStr = Intent.GetStringExtra(BasedConstants.JsonDataStrKey);
            InitHeadView();
            InitQrImg();
        }

        private void InitQrImg()
        {
            // Integer math, for example on a 1080-pixel-wide screen: 1080 * 3 = 3240, and 3240 / 5
            // = 648. That value is used for both sides of the view and for the generated bitmap.
            width = Resources.DisplayMetrics.WidthPixels * 3 / 5;
            var lp = qrImg.LayoutParameters;
            lp.Width = width;
            lp.Height = width;
            qrImg.LayoutParameters = lp;

            var bit = CreateQrImg(qrStr, width, width);
            // A null bitmap leaves the image view as the layout defined it.
            if (bit != null)
            {
                qrImg.SetImageBitmap(bit);
            }
        }

        private void InitHeadView()
        {
            text2.SetTextColor(Resources.GetColor(Resource.Color.text_gray));
            text2.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);

            // Two forms are accepted: content that starts with the scheme prefix, or an http link
            // that contains the prefix anywhere. Both checks run on a lowered copy, so case does
            // not matter.
            if (qrStr.ToLower().StartsWith("selvadex://", StringComparison.OrdinalIgnoreCase)
                || (qrStr.ToLower().StartsWith("http") && qrStr.ToLower().Contains("selvadex://"))
                )
            {
                int index = qrStr.ToLower().IndexOf("selvadex://");
                var url = qrStr.Substring(index + "selvadex://".Length);
                var calUrl = "selvadex://" + url;
                // The Method and parameters of the parsed call drive the header, and only a VCARD
                // method (case ignored) changes it.
                var jsobj = WebViewBL.GetInstance().GetJsMethod(calUrl);
                if (jsobj.Method.ToUpper().Equals("VCARD"))
                {
                    var headerStr = "";
                    var area = "";
                    // Each card type reads its title and second line from different parameter
                    // names and sets a matching icon. MP sets no icon, and an unknown type leaves
                    // the title empty and hides the second line.
                    switch (jsobj.GetParams("type").ToUpper())
                    {
                        case "CONTACT":
                            var userid = jsobj.GetParamsLong("userID");
                            var name = jsobj.GetParams("userName");
                            var code = jsobj.GetParams("userCode");
                            var des = jsobj.GetParams("desc");
                            var regionName = jsobj.GetParams("region");
                            headerStr = name;
                            area = regionName;
                            img.SetImageResource(Resource.Drawable.user_icon);
                            break;

                        case "CONTACTGROUP":
                            var groupNo = jsobj.GetParamsLong("groupno");
                            var teamName = jsobj.GetParams("groupName");
                            var teamDes = jsobj.GetParams("desc");
                            headerStr = teamName;
                            area = teamDes;
                            img.SetImageResource(Resource.Drawable.team_icon);
                            break;
                        case "COMPANY":
                            var cpyNO = jsobj.GetParamsLong("companyNO");
                            var cpyName = jsobj.GetParams("companyname");
                            var cpyRegion = jsobj.GetParams("region");
                            headerStr = cpyName;
                            area = cpyRegion;
                            img.SetImageResource(Resource.Drawable.cpy_icon);
                            break;
                        case "MP":
                            headerStr = jsobj.GetParams("mpname");
                            area = jsobj.GetParams("region");
                            break;
                        default:
                            break;
                    }

                    // A non-empty avatar from the Intent replaces the type icon set above.
                    if (!string.IsNullOrEmpty(headPic))
                    {
                        ImageLoaderManager.Instance().LoadAvatar(img, headPic);
                    }
                    text1.Text = headerStr;
                    // An empty second line hides text2 rather than leaving a blank row.
                    if (string.IsNullOrEmpty(area))
                    {
                        text2.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        text2.Text = area;
                    }
                }
            }
        }

        /// <summary>
        /// Exported to Java so the layout can bind a click handler by name; only the home button is
        /// handled, and it closes the screen.
        /// </summary>
        [Java.Interop.Export]
        public void OnView_Click(View v)
        {
            if (v.Id == Resource.Id.homeBtn)
            {
                Finish();
            }
        }

        private string headPic = "";
        /// <summary>
        /// Generates the code bitmap at the requested size and scales the launcher icon with a
        /// 42-pixel square request. Both are then passed to BitmapUtil.MixtureBitmap with
        /// ARGB_8888, and its result is returned.
        /// </summary>
        private Bitmap CreateQrImg(string content, int width = 300, int height = 300)
        {
            Bitmap bitmap2 = ZXingHandler.Create2DCode(content, width, height);
            int specWH = 42;
            Bitmap bitmap = BitmapUtil.ZoomBitmap(BitmapFactory.DecodeResource(Resources, Resource.Drawable.ic_launcher), specWH, specWH);
            Bitmap b = BitmapUtil.MixtureBitmap(bitmap2, bitmap, Bitmap.Config.Argb8888);
            return b;
        }

        /// <summary>
        /// The transition is overridden right after finishing, so every close, including the home
        /// button, plays the left-in/left-out animation.
        /// </summary>
        public override void Finish()
        {
            base.Finish();
            OverridePendingTransition(Resource.Animation.left_in, Resource.Animation.left_out);
        }
    }
}
