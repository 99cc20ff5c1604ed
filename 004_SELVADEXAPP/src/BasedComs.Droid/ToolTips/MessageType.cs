/*
 * Declares four message kinds, numbered 0 to 3 in declaration order because no values are
 * assigned.
 */
using Android.Content;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;

using Java.Lang;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Graphics;
using Android.Views.Animations;
using Android.Text;

namespace BasedComs.Droid.ToolTips
{
    public enum MessageType
    {
        Info,
        OK,
        Succ,
        Error,
    }
}
