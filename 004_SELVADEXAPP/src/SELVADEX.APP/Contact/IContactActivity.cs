/*
 * Host activity contract for moving between contact pagers, either forward with a company ID or
 * back.
 */
using System.Collections.Generic;
using SELVADEX.BL;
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
