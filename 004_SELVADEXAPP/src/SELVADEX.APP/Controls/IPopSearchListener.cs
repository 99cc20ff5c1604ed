/*
 * Callbacks for a pop-up search: going back, submitting a filter string, and clicking a result
 * item with Android's item-click event args.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SELVADEX.BL;
using Android.Views.InputMethods;
using Android.Content.Res;
namespace SELVADEX.APP
{
    public interface IPopSearchListener
    {
        void OnPopBack();

        void OnSubmit(string filterStr);

        void SearchListItemClick(AdapterView.ItemClickEventArgs e);
    }
}
