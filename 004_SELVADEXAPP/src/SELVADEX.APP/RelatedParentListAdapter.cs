/*
 * Renders ContactParent entries as rows showing a role name, a relation title, the user name in
 * brackets and an app-status badge. No holder is used, so the child views are looked up on every
 * bind. Every field is rewritten on each bind, including clearing the badge, so recycled rows
 * don't keep values from an earlier entry.
 */
using System;
using System.Collections.Generic;

using Android.Content;
using Android.Views;
using Android.Widget;
using SELVADEX.BL;

namespace SELVADEX.APP {
	public class RelatedParentListAdapter : BaseAdapter {

		private Context context;
		private List<ContactParent> parentList;

		public RelatedParentListAdapter (Context context, List<ContactParent> parentList) : base () {
			this.context = context;
			// A null list becomes an empty one, so Count reads 0.
			this.parentList = parentList ?? new List<ContactParent> ();
		}

		public ContactParent GetParent (int position) {
			return parentList [position];
		}

		public override int Count {
			get { return parentList.Count; }
		}

		public override Java.Lang.Object GetItem (int position) {
			// Always null; callers get row data through GetParent instead.
			return null;
		}

		public override long GetItemId (int position) {
			return position;
		}

		public override View GetView (int position, View convertView, ViewGroup parent) {
			ContactParent item = parentList [position];
			if (convertView == null) {
				convertView = LayoutInflater.From (context).Inflate (Resource.Layout.RelatedParentListItem, null);
			}
			TextView roleNameText = convertView.FindViewById<TextView> (Resource.Id.RelatedParentList_RoleName);
			TextView relatedTitleText = convertView.FindViewById<TextView> (Resource.Id.RelatedParentList_RelatedTitle);
			TextView usernameText = convertView.FindViewById<TextView> (Resource.Id.RelatedParentList_PersonName);
			TextView appStatusText = convertView.FindViewById<TextView> (Resource.Id.AppStatus);
			
			roleNameText.Text = item.RoleName;
			relatedTitleText.Text = item.RelateTitle;
			// A name "abc" shows as "(abc)"; a null or empty name shows nothing, not empty
			// brackets.
			usernameText.Text = string.IsNullOrEmpty (item.UserName) ? "" : string.Format ("({0})", item.UserName);

			ContactAppStatus appStatus = item.GetAppStatus ();
			// FullMember and NormalMember get their own badge backgrounds; any other status clears
			// the background with resource 0, so a recycled row drops a previous badge.
			if (appStatus == ContactAppStatus.FullMember) {
				appStatusText.SetBackgroundResource (Resource.Drawable.fullstatus);
			} else if (appStatus == ContactAppStatus.NormalMember) {
				appStatusText.SetBackgroundResource (Resource.Drawable.normalstatus);
			} else {
				appStatusText.SetBackgroundResource (0);
			}
	
			return convertView;
		}
	}
}
