/*
 * Declares an IntentUtil class in the commons namespace with no members of its own.
 */
using Android.OS;
using Android.App;
using Android.Provider;
using Android.Content;
using Android.Graphics;
using Android.Util;

using Java.IO;
using Android.Graphics.Drawables;
using Android.Widget;
using SELVADEX.APP.AL;
using Android.Net;
using SELVADEX.BL;

namespace BasedComs.Droid.Commons
{
    public class IntentUtil
    {
    }
}
