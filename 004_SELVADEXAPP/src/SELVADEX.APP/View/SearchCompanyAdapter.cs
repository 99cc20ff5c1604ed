/*
 * List adapters that show companies in MenuHolder4 rows. MenuAdapter4 owns the list, recycles rows
 * through the view Tag and leaves the row content to the abstract SetHolderValue.
 * SearchCompanyAdapter fills each row with the avatar, a display name, the region and a visible
 * arrow. ChangeDataList swaps the whole list and invalidates the view.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using BasedComs.Droid;
using JG.AppCore;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    public abstract class MenuAdapter4 : BaseAdapter
    {
        private Context context;
        private List<Company> companyList;

        abstract protected void SetHolderValue(MenuHolder4 holder, Company cpy, int position);

        public MenuAdapter4(Context conext, List<Company> companyList)
        {
            this.context = conext;
            // A null list becomes empty so that Count and GetView work before any data arrives.
            this.companyList = companyList ?? new System.Collections.Generic.List<Company>();
        }

        public void ChangeDataList(List<Company> companyList)
        {
            // Callers must pass a non-null list, because Count reads it directly. Invalidation
            // makes the list view rebuild from the new data.
            this.companyList = companyList;
            NotifyDataSetInvalidated();
        }

        public Company GetCompany(int position)
        {
            if (position > companyList.Count)
            {
                return null;
            }
            return companyList[position];
        }

        public override int Count
        {
            get { return companyList.Count; }
        }

        /// <summary>
        /// Returns null for every position; callers reach rows through GetCompany instead.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        /// <summary>
        /// The position doubles as the row id.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            MenuHolder4 menuHolder = null;
            // A new row gets a holder stored in its Tag, and a recycled row reuses that holder.
            // SetHolderValue must therefore set every view it changes, or values from an earlier
            // row remain.
            if (convertView == null)
            {
                menuHolder = new MenuHolder4(LayoutInflater.From(context));
                convertView = menuHolder.RootView;
                convertView.Tag = menuHolder;
            }
            else
            {
                menuHolder = (MenuHolder4)convertView.Tag;
            }

            SetHolderValue(menuHolder, companyList[position], position);
            return convertView;
        }
    }

    public class SearchCompanyAdapter : MenuAdapter4
    {
        public SearchCompanyAdapter(Context conext, List<Company> companyList)
            : base(conext, companyList)
        {
        }

        protected override void SetHolderValue(MenuHolder4 holder, Company company, int position)
        {
            holder.SetImageBackground(company.HeadPic, attachType: AttachmentTypeEnum.AVATAR);
            // Shows the short name alone when it equals the full name (a null full name counts as
            // empty). Otherwise it shows "short(full)"; for example "ABC" and "ABC School" give
            // "ABC(ABC School)".
            var name = company.CompanySName.Equals(company.CompanyName ?? "") ? company.CompanySName : company.CompanySName + "(" + company.CompanyName + ")";
            var region = company.RegionName ?? "";
            holder.UserName.Text = name; ;
            holder.RemarkName.Text = region;
            // The right-hand container stays visible with a transparent background, while the text
            // inside is hidden and the arrow is shown.
            holder.OtherContainer.Visibility = ViewStates.Visible;
            holder.Other.Visibility = ViewStates.Gone;
            holder.Arrow.Visibility = ViewStates.Visible;
            holder.OtherContainer.SetBackgroundResource(Android.Resource.Color.Transparent);
        }
    }
}
