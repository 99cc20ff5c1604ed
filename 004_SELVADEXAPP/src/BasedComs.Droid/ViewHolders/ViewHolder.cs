/*
 * Finds child views by id and caches each result in a SparseArray stored in the parent view's Tag,
 * so repeated lookups on the same parent skip FindViewById.
 */
using Android.Views;
using Android.Util;

namespace BasedComs.Droid.ViewHolders
{
    public class ViewHolder
    {
        public static T Get<T>(View view, int id)
             where T : View
        {
            // The parent's Tag must be null or a SparseArray<View>; any other tag makes this cast
            // throw.
            var vc = (SparseArray<View>)view.Tag;
            if (vc == null)
            {
                vc = new SparseArray<View>();
                view.Tag = vc;
            }
            // A null result is cached as null and so looked up again next time. The final cast
            // throws if the found view is not a T.
            var childView = vc.Get(id);
            if (childView == null)
            {
                childView = view.FindViewById(id);
                vc.Put(id, childView);
            }
            return (T)childView;
        }
    }
}
