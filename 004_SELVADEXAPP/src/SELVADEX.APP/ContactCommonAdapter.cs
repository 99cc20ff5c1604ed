/*
 * Binds a list of IContact items to list rows, where each row shows an avatar, a title and a right
 * arrow. The avatar is loaded from the contact's picture URL, with a fallback drawable. Rows are
 * recycled: a CommonMenuHolder caching the child views is stored in the row's Tag, so FindViewById
 * runs only when a row is first inflated. The adapter keeps the caller's list by reference.
 * ChangeData swaps that list and notifies the view, while AddItem and RemoveItem change it without
 * notifying.
 */
using System;
using System.Collections.Generic;

using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using BasedComs.Droid.Managers;
using SELVADEX.BL;

namespace SELVADEX.APP {
	/// <summary>
	/// 联系人Adapter
	/// </summary>
	public class ContactCommonAdapter : BaseAdapter {

		private Context context;
		private List<IContact> dataList;
		private int defaultResId;

		public ContactCommonAdapter (Context context, List<IContact> menuItems, int defaultResId = 0)
			: base () {
			this.context = context;
			// A null list becomes an empty one, so Count reads 0 until data is supplied.
			this.dataList = menuItems ?? new List<IContact> ();
			// A value of 0 or less means the avatar placeholder falls back to
			// Resource.Drawable.defhead (see GetView).
			this.defaultResId = defaultResId;
		}

		/// <summary>
		/// The view is not notified here; the caller must call NotifyDataSetChanged for the new row
		/// to appear.
		/// </summary>
		public void AddItem (IContact item) {
			this.dataList.Add (item);
		}

		public void ChangeData (List<IContact> menuItems) {
			this.dataList = menuItems;
			this.NotifyDataSetChanged ();
		}

		public override int Count {
			get { return dataList.Count; }
		}

		/// <summary>
		/// The position is an adapter index, so callers with list header views must subtract their
		/// count first.
		/// </summary>
		public IContact GetData (int position) {
			return dataList [position];
		}

		public void RemoveItem (int position) {
			// Out-of-range positions are ignored, and nothing is notified in either case.
			if (position >= 0 && position < dataList.Count) {
				this.dataList.RemoveAt (position);
			}
		}

		/// <summary>
		/// Returns the live list rather than a copy, so edits through it change what the adapter
		/// shows.
		/// </summary>
		public List<IContact> GetDataList () {
			return this.dataList;
		}

		/// <summary>
		/// Returns the contact's title string, wrapped as a Java object.
		/// </summary>
		public override Java.Lang.Object GetItem (int position) {
			return dataList [position].GetTitle ();
		}

		/// <summary>
		/// The id is the position itself, so ids shift when items are removed.
		/// </summary>
		public override long GetItemId (int position) {
			return position;
		}

		public override View GetView (int position, View convertView, ViewGroup parent) {
			CommonMenuHolder holder = null;
			// New row: inflate it, cache its children in a holder and stash the holder in Tag.
			// Recycled row: read the holder back.
			if (convertView == null) {
				holder = new CommonMenuHolder ();
				convertView = LayoutInflater.From (this.context).Inflate (Resource.Layout.DefaultListItem, null);
				holder.HeaderImg = convertView.FindViewById<ImageView> (Resource.Id.content_div_img);
                holder.menuName = convertView.FindViewById<TextView>(Resource.Id.menuName);
				holder.RightArrow = convertView.FindViewById<ImageView> (Resource.Id.rightArrow);
				// Set only at creation; recycled rows keep it because nothing hides it.
				holder.RightArrow.Visibility = ViewStates.Visible;
				convertView.Tag = holder;

			} else {
				holder = (CommonMenuHolder)convertView.Tag;
			}
			// Runs on every bind, recycled rows included, so the image view is always pointed at
			// the current contact's picture.
			ImageLoaderManager.Instance ().LoadAvatar (holder.HeaderImg, dataList [position].GetPicUrl (), defaultResId > 0 ? defaultResId : Resource.Drawable.defhead);
			holder.menuName.Text = dataList [position].GetTitle ();
			return convertView;
		}

        /// <summary>
        /// HeaderImg, which GetView fills, comes from the ImageHolder base.
        /// </summary>
        public class CommonMenuHolder : ImageHolder
        {
		    public TextView menuName {
			    get;
			    set;
		    }

		    public ImageView RightArrow {
			    get;
			    set;
		    }
        }
	}
}
