/*
 * Supplies the column projection for a phone contacts query: the row id, the data1 value and the
 * display name, as a new array on each call.
 */
using Java.Util;
using Java.IO;

using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Text.Style;
using Android.Widget;
using Android.Util;
using Android.OS;
using Android.Content;
using Android.Net;
using Android.Preferences;
using Android.Provider;
using SELVADEX.BL;

namespace BasedComs.Droid.Commons
{
    public class AppUtil
    {
        public static string[] GetPhoneContentProjection()
        {
            var projection = new string[]{
                "_id",
                "data1",
                "display_name",
            };
            return projection;
        }
    }
}
