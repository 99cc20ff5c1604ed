/*
 * Callbacks a grid owner fires when it becomes visible or invisible.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Content.Res;
using Android.Views;

namespace SELVADEX.APP
{
    public interface GridVisibilityListener
    {
        void OnVisibile();

        void OnInvisibility();
    }
}
