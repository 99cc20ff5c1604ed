/*
 * Lets a carousel ask each item for its image URL as a string.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Graphics.Drawables;

using Android.Views;
using Android.Widget;
using Java.Interop;
using Java.Lang;


namespace BasedComs.Droid.Views
{
    public interface ICarousel
    {
        string GetImgUrl();
    }
}
