/*
 * Holds a title TextView and sets its text; _Title must be assigned before SetTitle is called,
 * since SetTitle writes to it directly.
 */
namespace SELVADEX.APP
{
    using Android.App;
    using Android.Content;
    using Android.OS;
    using Android.Runtime;
    using Android.Views;
    using Android.Widget;
    using BasedComs.Droid.ToolTips;
    using SELVADEX.BL;
    public class BrowerModel
    {
        public TextView _Title;
        public void SetTitle(string text)
        {
            _Title.Text = text;
        }
    }
}
