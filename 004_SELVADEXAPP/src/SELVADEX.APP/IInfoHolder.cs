/*
 * Contract for info view holders: an implementer reports its InfoViewType, finds its child views
 * in a given View, fills them from an Info with a Context, and clears its content.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using Object = Java.Lang.Object;
using SELVADEX.BL;
using Android.Views.Animations;
using Android.Graphics;



namespace SELVADEX.APP
{
    public interface IInfoHolder
    {
        InfoViewType GetViewType();

        View View { get; set; }

        void FindViewIds(View view);

        void SetValues(Info info, Context context);

        void ClearContent();
    }

    public enum InfoViewType
    {
        BaseViewType,
        ImageViewType,
        AttachViewType,
        ForwordViewType,
        ThumbType
    }
 }
