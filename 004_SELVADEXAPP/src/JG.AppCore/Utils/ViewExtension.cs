using System;
using Android.App;
using Android.Views;

namespace JG.AppCore.Utils
{
    public static class ViewExtension
    {
        /// <summary>
        /// 在控件所在界面的UI线程上执行
        /// </summary>
        public static void RunActionOnUIThread(this View view, Action action)
        {
            var activity = view.Context as Activity;
            if (activity != null)
                activity.RunOnUiThread(action);
        }
    }
}
