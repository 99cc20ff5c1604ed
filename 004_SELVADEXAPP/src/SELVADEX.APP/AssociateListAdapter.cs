/*
 * Supplies the rows of the role list, one AssociateLay view per entry in RoleList. It uses a
 * holder cached in each view's Tag, so controls are looked up only when a view is inflated. The
 * activity reaches that holder through the Tag and edits IsSelect and SelectState in RoleList
 * directly. GetView then redraws from those values whenever a row is bound.
 */
using System;
using System.Collections.Generic;

using Android.Content;
using Android.Views;
using Android.Widget;
using JG.AppCore;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    public class AssociateListAdapter : BaseAdapter
    {

        Context context;

        public List<SELVADEX.BL.Role> RoleList { get; set; }

        public AssociateListAdapter(Context context, List<SELVADEX.BL.Role> roleList)
        {
            this.context = context;
            this.RoleList = roleList;
        }

        public override int Count
        {
            get { return this.RoleList.Count; }
        }

        /// <summary>
        /// Items are reached through RoleList rather than GetItem, which returns null.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        /// <summary>
        /// The row id is just its position.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            AssociateHolder holder;
          
            // Inflates and looks up controls only for a new view. A recycled view brings its
            // holder through Tag.
            if (convertView == null)
            {
                holder = new AssociateHolder();
                convertView = Android.Views.LayoutInflater.From(this.context).Inflate(Resource.Layout.AssociateLay, null);
                holder.HeaderImg = convertView.FindViewById<ImageView>(Resource.Id.HeaderImg);
                holder.identityName = convertView.FindViewById<TextView>(Resource.Id.identityName);
                holder.identityDetail = convertView.FindViewById<TextView>(Resource.Id.identityDetail);
                holder.identityCheck = convertView.FindViewById<CheckBox>(Resource.Id.identityCheck);
                holder.TV_IsMyRole = convertView.FindViewById<TextView>(Resource.Id.TV_IsMyRole);
                holder.context = convertView.Context;
                convertView.Tag = holder;
            }
            else
            {
                holder = (AssociateHolder)convertView.Tag;
            }
            // Rebinds every time, because a recycled view still shows the previous row's values.
            holder.SetValue(this.RoleList[position]);

            return convertView;
        }

        public class AssociateHolder : ImageHolder
        {
            public TextView identityName;
            public CheckBox identityCheck;
            public TextView identityDetail;
            public TextView TV_IsMyRole;
           
            public Context context;

            public void SetValue(Role role)
            {
                SetImageBackground(role.CompanyHeadPic, 0, AttachmentTypeEnum.UserHeadPic);
                identityName.Text = role.CompanySName;

                // The detail text gets a " - " prefix only when CompanySName is set. For example,
                // RoleName "R" and RoleTypeName "T" with a company name give " - R/T".
                string name = (string.IsNullOrEmpty(role.CompanySName) ? "" : " - ") + role.RoleName + "/" + role.RoleTypeName;

                if (!string.IsNullOrEmpty(role.IDCard))
                {
                    // Only the last four ID characters are shown. An 18-character ID ending in
                    // 1234 gives "(***1234)", and an ID of four or fewer characters is shown
                    // whole.
                    name +=  "(***" + (role.IDCard.Length > 4 ? role.IDCard.Substring(role.IDCard.Length - 4) : role.IDCard) + ")";
                }
                identityDetail.Text = name;
               
                this.identityCheck.Checked = role.IsSelect;
                // SelectState 1 shows a check mark, 0 clears the mark and -1 shows "x". Any other
                // value leaves whatever text the recycled view had.
                if (role.SelectState == 1)
                {
                    TV_IsMyRole.Text = "√";
                    TV_IsMyRole.SetTextColor(  this.context.Resources.GetColor(Resource.Color.good_wifi));

                }
                else if (role.SelectState == 0)
                {
                    TV_IsMyRole.Text = "";
                }
                else if (role.SelectState == -1)
                {
                    TV_IsMyRole.Text = "x";
                    TV_IsMyRole.SetTextColor(this.context.Resources.GetColor(Resource.Color.poor_wifi));
                }


            }
        }
    }
}
