// Stand-in for Android's android.widget.HeaderViewListAdapter: a list's adapter with its header views
// before the items and its footer views after them.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
	[Register ("android/widget/HeaderViewListAdapter", DoNotGenerateAcw = true)]
	public partial class HeaderViewListAdapter : Java.Lang.Object, IListAdapter
	{
		readonly IList<View> headers, footers;

		public HeaderViewListAdapter (IList<View> headerViewInfos, IList<View> footerViewInfos, IListAdapter adapter)
		{
			headers = headerViewInfos; footers = footerViewInfos; WrappedAdapter = adapter;
		}

		public IListAdapter WrappedAdapter { get; private set; }
		int Inner { get { return WrappedAdapter == null ? 0 : WrappedAdapter.Count; } }

		public int Count { get { return headers.Count + Inner + footers.Count; } }

		public Java.Lang.Object GetItem (int position)
		{
			int p = position - headers.Count;
			return p >= 0 && p < Inner ? WrappedAdapter.GetItem (p) : null;
		}

		public long GetItemId (int position)
		{
			int p = position - headers.Count;
			return p >= 0 && p < Inner ? WrappedAdapter.GetItemId (p) : -1;
		}

		public View GetView (int position, View convertView, ViewGroup parent)
		{
			if (position < headers.Count)
				return headers [position];
			int p = position - headers.Count;
			// A header or footer view is never made over into an item's, as on Android.
			if (p < Inner)
				return WrappedAdapter.GetView (p, headers.Contains (convertView) || footers.Contains (convertView) ? null : convertView, parent);
			return footers [p - Inner];
		}
	}
}
