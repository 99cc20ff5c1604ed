using System;
using Android.Widget;
using VelbeTo.AppCore.Data;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Graphics;
using SELVADEX.BL;
using Android.Text;
using Android.Text.Style;
using Object = Java.Lang.Object;
using Exception = System.Exception;
using Android.Net;
using Java.Lang;
using VelbeTo.AppCore.Addins;
using VelbeTo.AppCore.Components;
using VelbeTo.AppCore.Utils;

namespace SELVADEX.APP
{
    public delegate void DisListClickEventHandler(object sender, DiscoverEventArgs<int> e);

}
