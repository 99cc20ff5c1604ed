// Stand-in for Android's android.widget.ExpandableListView and BaseExpandableListAdapter: groups of
// child items; the list keeps which groups are expanded. A tap on an item (a flat position: each
// group, then its children while expanded) clicks the group (it expands or collapses unless the
// group click listener handles it) or raises ChildClick.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	[Register ("android/widget/ExpandableListView", DoNotGenerateAcw = true)]
	public partial class ExpandableListView : ListView
	{
		readonly HashSet<int> expanded = new HashSet<int> ();

		public ExpandableListView (Context context) : base (context) { }
		public ExpandableListView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ExpandableListView (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle) { }
		protected ExpandableListView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public IExpandableListAdapter ExpandableListAdapter { get; private set; }
		ExpandableListConnector connector;
		/// <summary>As on Android, the list's own adapter becomes a flat view of the groups and their shown children,
		/// told of each change of the groups' data.</summary>
		public void SetAdapter (IExpandableListAdapter adapter)
		{
			if (ExpandableListAdapter is BaseExpandableListAdapter)
				((BaseExpandableListAdapter) ExpandableListAdapter).Changed -= connector.NotifyDataSetChanged;
			ExpandableListAdapter = adapter;
			expanded.Clear ();
			connector = adapter == null ? null : new ExpandableListConnector (this);
			if (adapter is BaseExpandableListAdapter)
				((BaseExpandableListAdapter) adapter).Changed += connector.NotifyDataSetChanged;
			Adapter = connector;
		}
		public bool ExpandGroup (int groupPos) { return expanded.Add (groupPos); }

		IOnGroupClickListener groupClickListener;
		public void SetOnGroupClickListener (IOnGroupClickListener onGroupClickListener) { groupClickListener = onGroupClickListener; }
		public event EventHandler<ChildClickEventArgs> ChildClick;

		/// <summary>Scrolls the list so that the group is its first shown item.</summary>
		public void SetSelectedGroup (int groupPosition)
		{
			int flat = 0;
			for (int g = 0; g < groupPosition && ExpandableListAdapter != null; g++)
				flat += 1 + (expanded.Contains (g) ? ExpandableListAdapter.GetChildrenCount (g) : 0);
			FirstVisiblePosition = flat;
		}

		/// <summary>The group and child (-1 for the group itself) at a flat position of the groups and their shown children.</summary>
		bool Unflatten (int position, out int group, out int child)
		{
			var adapter = ExpandableListAdapter;
			for (int g = 0, flat = 0; adapter != null && g < adapter.GroupCount; g++, flat++) {
				int children = expanded.Contains (g) ? adapter.GetChildrenCount (g) : 0;
				if (position <= flat + children) {
					group = g;
					child = position - flat - 1;
					return true;
				}
				flat += children;
			}
			group = child = -1;
			return false;
		}

		public override bool PerformItemClick (View view, int position, long id)
		{
			int g, c;
			if (!Unflatten (position - HeaderViewsCount, out g, out c))
				return base.PerformItemClick (view, position, id);
			if (c < 0) {
				if (groupClickListener != null && groupClickListener.OnGroupClick (this, view, g, ExpandableListAdapter.GetGroupId (g)))
					return true;
				if (!expanded.Remove (g))
					expanded.Add (g);
				return true;
			}
			var e = new ChildClickEventArgs (false, this, view, g, c, ExpandableListAdapter.GetChildId (g, c));
			if (ChildClick != null)
				ChildClick (this, e);
			return e.Handled || ChildClick != null;
		}

		sealed class ExpandableListConnector : BaseAdapter
		{
			readonly ExpandableListView list;
			public ExpandableListConnector (ExpandableListView list) { this.list = list; }

			IExpandableListAdapter Groups { get { return list.ExpandableListAdapter; } }

			public override int Count
			{
				get {
					int n = 0;
					for (int g = 0; g < Groups.GroupCount; g++)
						n += 1 + (list.expanded.Contains (g) ? Groups.GetChildrenCount (g) : 0);
					return n;
				}
			}

			public override Java.Lang.Object GetItem (int position)
			{
				int g, c;
				list.Unflatten (position, out g, out c);
				return c < 0 ? Groups.GetGroup (g) : Groups.GetChild (g, c);
			}

			/// <summary>The combined id of the group or child, as ExpandableListView packs them.</summary>
			public override long GetItemId (int position)
			{
				int g, c;
				list.Unflatten (position, out g, out c);
				long groupId = Groups.GetGroupId (g) & 0x7FFFFFFF;
				return c < 0 ? groupId << 32 : long.MinValue | (groupId << 32) | (Groups.GetChildId (g, c) & 0xFFFFFFFFL);
			}

			public override View GetView (int position, View convertView, ViewGroup parent)
			{
				int g, c;
				list.Unflatten (position, out g, out c);
				if (c < 0)
					return Groups.GetGroupView (g, list.expanded.Contains (g), convertView, parent);
				return Groups.GetChildView (g, c, c == Groups.GetChildrenCount (g) - 1, convertView, parent);
			}
		}

		[Register ("android/widget/ExpandableListView$OnGroupClickListener", "", "Android.Widget.ExpandableListView/IOnGroupClickListenerInvoker")]
		public partial interface IOnGroupClickListener : IJavaObject
		{
			bool OnGroupClick (ExpandableListView parent, View clickedView, int groupPosition, long id);
		}

		public partial class ChildClickEventArgs : EventArgs
		{
			public ChildClickEventArgs (bool handled, ExpandableListView parent, View clickedView, int groupPosition, int childPosition, long id)
			{
				Handled = handled; Parent = parent; ClickedView = clickedView; GroupPosition = groupPosition; ChildPosition = childPosition; Id = id;
			}
			public bool Handled { get; set; }
			public ExpandableListView Parent { get; private set; }
			public View ClickedView { get; private set; }
			public int GroupPosition { get; private set; }
			public int ChildPosition { get; private set; }
			public long Id { get; private set; }
		}
	}

	[Register ("android/widget/ExpandableListAdapter", "", "Android.Widget.IExpandableListAdapterInvoker")]
	public partial interface IExpandableListAdapter : IJavaObject
	{
		int GroupCount { get; }
		int GetChildrenCount (int groupPosition);
		Java.Lang.Object GetGroup (int groupPosition);
		Java.Lang.Object GetChild (int groupPosition, int childPosition);
		long GetGroupId (int groupPosition);
		long GetChildId (int groupPosition, int childPosition);
		View GetGroupView (int groupPosition, bool isExpanded, View convertView, ViewGroup parent);
		View GetChildView (int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);
	}

	[Register ("android/widget/BaseExpandableListAdapter", DoNotGenerateAcw = true)]
	public abstract partial class BaseExpandableListAdapter : Java.Lang.Object, IExpandableListAdapter
	{
		protected BaseExpandableListAdapter () { }
		protected BaseExpandableListAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public abstract int GroupCount { get; }
		public abstract bool HasStableIds { get; }
		public abstract int GetChildrenCount (int groupPosition);
		public abstract Java.Lang.Object GetGroup (int groupPosition);
		public abstract Java.Lang.Object GetChild (int groupPosition, int childPosition);
		public abstract long GetGroupId (int groupPosition);
		public abstract long GetChildId (int groupPosition, int childPosition);
		public abstract View GetGroupView (int groupPosition, bool isExpanded, View convertView, ViewGroup parent);
		public abstract View GetChildView (int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);
		public abstract bool IsChildSelectable (int groupPosition, int childPosition);
		public virtual void NotifyDataSetChanged () { if (Changed != null) Changed (); }
		internal event Action Changed;
	}
}
