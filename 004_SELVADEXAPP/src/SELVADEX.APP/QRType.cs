/*
 * Lists seven QR content kinds, numbered 0 to 6 in declaration order, with Other last.
 */
using Android.Widget;

using SELVADEX.BL;
using ZXing.Common;
using ZXing;
using Android.Graphics;
using ZXing.QrCode;
using Android.App;
using ZXing.Mobile;
using Android.Views;
using Android.OS;
using Android.Content;
using Android.Runtime;
using Android.Hardware;

namespace SELVADEX.APP
{
    public enum QRType{ 
        URL,
        SMS,
        TEL,
        MAIL,
        GEO,
        WIFI,
        Other
    };
}
