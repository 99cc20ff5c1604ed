using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SELVADEX.BL.Resources;
using SELVADEX.BL;
using SELVADEX.BL.Helps;
using Android.Views.InputMethods;
using SELVADEX.BL.External;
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
