using System.Collections.Generic;
using SELVADEX.BL;
using SELVADEX.BL.Helps;
using SELVADEX.BL.Providers;
using SELVADEX.BL.Resources;
using Android.Graphics;
using BasedComs.Droid.Views;

namespace SELVADEX.APP
{
    public interface IContactActivity
    {
        void ForwordChangeData(List<Android.Support.V4.App.Fragment> fragList, long companyId);

        void BackPager();

        void ForwordPager(long companyId);
    }
}
