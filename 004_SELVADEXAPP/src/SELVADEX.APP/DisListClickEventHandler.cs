/*
 * Declares one click handler signature whose event args are a DiscoverEventArgs with int as its
 * generic argument.
 */
using System;
using Android.Widget;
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

namespace SELVADEX.APP
{
    public delegate void DisListClickEventHandler(object sender, DiscoverEventArgs<int> e);

}
