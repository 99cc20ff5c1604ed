/*
 * Declares delegate signatures and two enums shared by list adapters and their hosts: callbacks
 * for selection changes, load-more status, detail-adapter switches, single app events, and toolbar
 * bottom-item count and clear events.
 */
using System;

using System.Timers;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Com.Nostra13.Universalimageloader.Core;
using SELVADEX.BL;
using Android.Net;
namespace SELVADEX.APP
{
    public delegate void SelectedDataChangeHandler(object sender, string picPth);

    public delegate void AdapterLoadMoreHandler(bool isRestFoot, bool hasMore, bool isNoItem);

    public delegate void AdapterStatusHander(DetailAdapterType curAdapterTye);

    public delegate void InfoDetailAdapterChangeHander(DetailAdapterType adapterType);

    public delegate void AppSingleEventHandler(AppSinleEventArgs e);

    /// <summary>
    /// ToolBar下部按钮CountChange事件
    /// </summary>
    /// <param name="dataCount">当前列表数</param>
    public delegate void BottomItemCountChange(int dataCount);

    /// <summary>
    /// ToolBar下部按钮Clear事件
    /// </summary>
    public delegate void BottomItemClear();

    /// <summary>
    /// The three members are numbered 0 to 2 in declaration order.
    /// </summary>
    public enum DetailAdapterType
    {
        ZanAdapter,
        ReplyAdapter,
        ReceiverAdapter
    }

    /// <summary>
    /// Explicit values 1 and 2 keep the numbers stable if members are reordered; 0 is not a defined
    /// member, so default(PhotoBrowserType) matches neither.
    /// </summary>
    public enum PhotoBrowserType
    {
        HttpUrl = 1,
        LocalPath = 2
    }

}
