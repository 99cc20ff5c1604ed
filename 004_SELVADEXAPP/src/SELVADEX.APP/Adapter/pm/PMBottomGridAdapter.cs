/*
 * Adapter that shows a list of DefaultMenuItem entries as icon-and-name cells in a GridView, one
 * cell per item. Each cell is inflated from a shared layout and refilled on every GetView call.
 */
using System.Collections.Generic;

using Android.Content;
using Android.Views;
using Android.Widget;

using Java.Lang;

namespace SELVADEX.APP
{
	public class PMBottomGridAdapter : BaseAdapter
	{
		private List <DefaultMenuItem> menus;
		private LayoutInflater inflater;
		
		public PMBottomGridAdapter(Context context, List <DefaultMenuItem> menus)
		{
			this.menus = menus;
			inflater = LayoutInflater.From(context);
		}

		public override int Count
		{
			get{ return menus.Count; }
		}

		public DefaultMenuItem GetItemData(int position)
		{
			return menus[position];
		}

		public override Java.Lang.Object GetItem(int position)
		{
			// Returns null for every position; GetItemData gives the menu item for a position
			// instead.
			return null;
		}

		class PBBottomGridHolder : Java.Lang.Object
		{
			public ImageView Image{ get; set; }

			public TextView Name{ get; set; }
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			// A recycled cell is reused as it is, and its icon and name are overwritten below for
			// the new position.
			if (convertView == null)
			{
				convertView = inflater.Inflate(Resource.Layout.LCell_IconText, null);
			}

			ImageView image = convertView.FindViewById<ImageView>(Resource.Id.item_image);
			TextView name = convertView.FindViewById<TextView>(Resource.Id.item_name);
		
			image.SetBackgroundResource(menus[position].IconId);
			name.Text = menus[position].Name;

			return convertView;
		}
	}
}
