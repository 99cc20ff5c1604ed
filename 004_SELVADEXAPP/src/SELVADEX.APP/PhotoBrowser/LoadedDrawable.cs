/*
 * Transparent placeholder drawable holding a weak reference to the AsyncTask that loads the real
 * image, so the task can be found from the view that shows it. GetLoadImageTask returns null once
 * the task has been collected.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using System;

namespace SELVADEX.APP
{
    public class LoadedDrawable<T> : ColorDrawable where T:AsyncTask
    {
        private System.WeakReference<T> loadImageTaskReference;
        public LoadedDrawable(T loadImageTask) : base(Color.Transparent)
        {
            loadImageTaskReference = new System.WeakReference<T>(loadImageTask);
        }
        public T GetLoadImageTask()
        {
            T imgTask ;
            loadImageTaskReference.TryGetTarget(out imgTask);
            return imgTask;
        }
    }
}
