/*
 * A ListView adapter that shows one row per company: a header image, a name line and a region
 * line. The caller can swap in a whole new list through ChangeDataList. GetItem returns null, so
 * callers get typed rows through GetCompany instead. Rows reuse recycled views, and each view
 * keeps its child views in a holder stored in its Tag.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SELVADEX.APP
{
    public class SchoolListAdapter : BaseAdapter
    {
        private Context context;
        private List<SELVADEX.BL.Company> companyList;
        public SchoolListAdapter(Context conext, List<SELVADEX.BL.Company> companyList)
        {
            this.context = conext;
            this.companyList = companyList;
        }

        public void ChangeDataList(List<SELVADEX.BL.Company> companyList)
        {
            // Stores the caller's list by reference, then invalidates the data set so the ListView
            // rebuilds every row.
            this.companyList = companyList;
            NotifyDataSetInvalidated();
        }

        public SELVADEX.BL.Company GetCompany(int position)
        {
            // A position at or past the end returns null. A negative position is not checked and
            // would throw from the list indexer.
            if (position >= companyList.Count)
            {
                return null;
            }
            return companyList[position];
        }

        public override int Count
        {
            get
            {
                return this.companyList.Count;
            }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            // The row id is simply the position, so ids change whenever the list is swapped.
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            SchoolHolder holder;
            // A new view is inflated only when there is none to recycle. A recycled view already
            // carries its holder in Tag, so its children are not looked up again.
            if (convertView == null)
            {
                holder = new SchoolHolder();
                convertView = LayoutInflater.From(this.context).Inflate(Resource.Layout.SchoolItemLayout, null);
                holder.HeaderImg = convertView.FindViewById<ImageView>(Resource.Id.HeaderImg);
                holder.NameText = convertView.FindViewById<TextView>(Resource.Id.NameText);
                holder.DetailText = convertView.FindViewById<TextView>(Resource.Id.DetailText);
                convertView.Tag = holder;
            }
            else
            {
                holder = convertView.Tag as SchoolHolder;
            }

            SELVADEX.BL.Company company = this.companyList[position];
            this.SetVaule(holder, company);

            return convertView;
        }

        private void SetVaule(SchoolHolder holder, SELVADEX.BL.Company company)
        {
            holder.SetImageBackground(company.HeadPic, 0, SELVADEX.BL.AttachmentTypeEnum.Company);
            string text = string.Empty;
            // With a short name of "A" and a full name of "B", the row shows "A(B)". With an empty
            // full name, it shows just "A".
            if (string.IsNullOrEmpty(company.CompanyName))
            {
                text = company.CompanySName;
            }
            else
            {
                text = string.Format("{0}({1})", company.CompanySName, company.CompanyName);
            }
            holder.NameText.Text = text;
            holder.DetailText.Text = company.RegionName;
        }

        /// <summary>
        /// Extends ImageHolder, which supplies SetImageBackground for loading the company's header
        /// picture.
        /// </summary>
        private class SchoolHolder : ImageHolder
        {
            public TextView NameText { get; set; }
            public TextView DetailText { get; set; }
            public ImageView Arrow { get; set; }
        }


    }
}
