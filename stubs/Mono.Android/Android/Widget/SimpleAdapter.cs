// Stand-in for Android's android.widget.SimpleAdapter: each item a map, shown in a view of the given
// layout whose views (to) show the values under the keys (from): text in text views, drawable ids in image views.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
	[Register ("android/widget/SimpleAdapter", DoNotGenerateAcw = true)]
	public partial class SimpleAdapter : BaseAdapter
	{
		readonly Context context;
		readonly IList<IDictionary<string, object>> data;
		readonly int resource;
		readonly string [] from;
		readonly int [] to;

		public SimpleAdapter (Context context, IList<IDictionary<string, object>> data, int resource, string [] from, int [] to)
		{
			this.context = context; this.data = data; this.resource = resource; this.from = from; this.to = to;
		}

		public override int Count { get { return data == null ? 0 : data.Count; } }
		public override Java.Lang.Object GetItem (int position) { return data [position] as Java.Lang.Object; }
		public override long GetItemId (int position) { return position; }

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			var view = convertView ?? LayoutInflater.From (context).Inflate (resource, parent, false);
			var item = data [position];
			for (int i = 0; i < to.Length && i < from.Length; i++) {
				var v = view.FindViewById (to [i]);
				object value;
				if (v == null || !item.TryGetValue (from [i], out value))
					continue;
				var text = value == null ? "" : value.ToString ();
				if (v is CompoundButton && value is bool)
					((CompoundButton) v).Checked = (bool) value;
				else if (v is TextView)
					((TextView) v).Text = text;
				else if (v is ImageView) {
					int res;
					if (value is int)
						((ImageView) v).SetImageResource ((int) value);
					else if (int.TryParse (text, out res))
						((ImageView) v).SetImageResource (res);
				} else
					throw new InvalidOperationException (v.GetType ().Name + " is not a view that can be bounds by this SimpleAdapter");
			}
			return view;
		}
	}
}
