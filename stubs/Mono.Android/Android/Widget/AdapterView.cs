// Stand-in for Android's android.widget.AdapterView family (AbsListView, ListView, GridView):
// they hold an adapter, raise ItemClick for a tapped item, and show their empty view while the
// adapter has no items.
using System;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	[Register ("android/widget/AdapterView", DoNotGenerateAcw = true)]
	public abstract partial class AdapterView : ViewGroup
	{
		View emptyView;

		protected AdapterView (Context context) : base (context) { }
		protected AdapterView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected AdapterView (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle) { }

		public const int InvalidPosition = -1;
		public IOnItemLongClickListener OnItemLongClickListener { get; set; }
		public int FirstVisiblePosition { get; protected set; }

		/// <summary>Shown instead of the list while the adapter is empty.</summary>
		public View EmptyView
		{
			get { return emptyView; }
			set { emptyView = value; UpdateEmptyStatus (); }
		}

		internal void UpdateEmptyStatus ()
		{
			if (emptyView == null)
				return;
			var adapter = RawAdapter is HeaderViewListAdapter ? ((HeaderViewListAdapter) RawAdapter).WrappedAdapter : RawAdapter;
			bool empty = adapter == null || adapter.Count == 0;
			emptyView.Visibility = empty ? ViewStates.Visible : ViewStates.Gone;
			Visibility = empty ? ViewStates.Gone : ViewStates.Visible;
		}
		protected AdapterView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public event EventHandler<ItemClickEventArgs> ItemClick;
		public event EventHandler<ItemLongClickEventArgs> ItemLongClick;
		public IOnItemClickListener OnItemClickListener { get; set; }

		/// <summary>The adapter, whatever its kind: the Device reads the items through it.</summary>
		public abstract IAdapter RawAdapter { get; }

		public int Count { get { return RawAdapter == null ? 0 : RawAdapter.Count; } }

		/// <summary>A tap on item position: its view is made by the adapter and ItemClick raised.</summary>
		public virtual bool PerformItemClick (View view, int position, long id)
		{
			if (ItemClick != null)
				ItemClick (this, new ItemClickEventArgs (this, view, position, id));
			if (OnItemClickListener != null)
				OnItemClickListener.OnItemClick (this, view, position, id);
			return ItemClick != null || OnItemClickListener != null;
		}

		/// <summary>A long press on item position: ItemLongClick raised (or the long-click listener called); false when none takes it.</summary>
		public virtual bool PerformItemLongClick (View view, int position, long id)
		{
			var e = new ItemLongClickEventArgs (true, this, view, position, id);
			if (ItemLongClick != null)
				ItemLongClick (this, e);
			return ItemLongClick != null ? e.Handled : OnItemLongClickListener != null && OnItemLongClickListener.OnItemLongClick (this, view, position, id);
		}

		[Register ("android/widget/AdapterView$OnItemClickListener", "", "Android.Widget.AdapterView/IOnItemClickListenerInvoker")]
		public partial interface IOnItemClickListener : IJavaObject
		{
			void OnItemClick (AdapterView parent, View view, int position, long id);
		}

		[Register ("android/widget/AdapterView$OnItemLongClickListener", "", "Android.Widget.AdapterView/IOnItemLongClickListenerInvoker")]
		public partial interface IOnItemLongClickListener : IJavaObject
		{
			bool OnItemLongClick (AdapterView parent, View view, int position, long id);
		}

		public partial class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs (AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
			public AdapterView Parent { get; private set; }
			public View View { get; private set; }
			public int Position { get; private set; }
			public long Id { get; private set; }
		}

		public partial class ItemLongClickEventArgs : ItemClickEventArgs
		{
			public ItemLongClickEventArgs (bool handled, AdapterView parent, View view, int position, long id) : base (parent, view, position, id) { Handled = handled; }
			public bool Handled { get; set; }
		}
	}

	[Register ("android/widget/AdapterView", DoNotGenerateAcw = true)]
	public abstract partial class AdapterView<T> : AdapterView where T : class, IAdapter
	{
		T adapter;

		protected AdapterView (Context context) : base (context) { }
		protected AdapterView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected AdapterView (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle) { }
		protected AdapterView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual T Adapter
		{
			get { return adapter; }
			set {
				if (adapter is BaseAdapter)
					((BaseAdapter) (object) adapter).Changed -= UpdateEmptyStatus;
				adapter = value;
				if (value is BaseAdapter)
					((BaseAdapter) (object) value).Changed += UpdateEmptyStatus;
				UpdateEmptyStatus ();
			}
		}
		public override IAdapter RawAdapter { get { return Adapter; } }
	}

	[Register ("android/widget/AbsListView", DoNotGenerateAcw = true)]
	public abstract partial class AbsListView : AdapterView<IListAdapter>
	{
		IOnScrollListener scrollListener;

		protected AbsListView (Context context) : base (context) { }
		protected AbsListView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected AbsListView (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle) { }
		protected AbsListView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		readonly System.Collections.Generic.Dictionary<int, View> rows = new System.Collections.Generic.Dictionary<int, View> ();

		/// <summary>The list shows its items from FirstVisiblePosition to the end.</summary>
		public int LastVisiblePosition { get { return Count - 1; } }

		/// <summary>The view of the shown item FirstVisiblePosition + index, as its adapter makes it: the same view for the same item.</summary>
		public new View GetChildAt (int index)
		{
			int position = FirstVisiblePosition + index;
			if (index < 0 || position >= Count)
				return null;
			View row;
			rows.TryGetValue (position, out row);
			return rows [position] = RawAdapter.GetView (position, row, this);
		}
		public Android.Graphics.Color CacheColorHint { get; set; }
		public Android.Graphics.Drawables.Drawable Selector { get; set; }

		/// <summary>The listener is told at once where the list stands, as on Android.</summary>
		public void SetOnScrollListener (IOnScrollListener l)
		{
			scrollListener = l;
			if (l != null)
				l.OnScroll (this, FirstVisiblePosition, ChildCount, Count);
		}

		/// <summary>The position of the item whose view holds the point, or InvalidPosition.</summary>
		public int PointToPosition (int x, int y)
		{
			for (int i = ChildCount - 1; i >= 0; i--) {
				var c = GetChildAt (i);
				if (c.Visibility == ViewStates.Visible && x >= c.Left && x < c.Right && y >= c.Top && y < c.Bottom)
					return FirstVisiblePosition + i;
			}
			return InvalidPosition;
		}

		[Register ("android/widget/AbsListView$OnScrollListener", "", "Android.Widget.AbsListView/IOnScrollListenerInvoker")]
		public partial interface IOnScrollListener : IJavaObject
		{
			void OnScroll (AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount);
			void OnScrollStateChanged (AbsListView view, ScrollState scrollState);
		}
	}

	public enum ScrollState { Idle = 0, TouchScroll = 1, Fling = 2 }

	[Register ("android/widget/ListView", DoNotGenerateAcw = true)]
	public partial class ListView : AbsListView
	{
		readonly System.Collections.Generic.List<View> headers = new System.Collections.Generic.List<View> ();
		readonly System.Collections.Generic.List<View> footers = new System.Collections.Generic.List<View> ();

		HeaderViewListAdapter wrapper;

		public ListView (Context context) : base (context) { }
		public ListView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ListView (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle) { }
		protected ListView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>With header or footer views, the adapter is wrapped (HeaderViewListAdapter) so that
		/// positions count the headers first, as on Android.</summary>
		public override IListAdapter Adapter
		{
			get {
				var inner = base.Adapter;
				if (headers.Count + footers.Count == 0)
					return inner;
				if (wrapper == null || wrapper.WrappedAdapter != inner)
					wrapper = new HeaderViewListAdapter (headers, footers, inner);
				return wrapper;
			}
			set { wrapper = null; base.Adapter = value; }
		}

		public int HeaderViewsCount { get { return headers.Count; } }
		public void AddHeaderView (View v) { v.Parent = this; headers.Add (v); }
		public void AddHeaderView (View v, Java.Lang.Object data, bool isSelectable) { AddHeaderView (v); }
		public int FooterViewsCount { get { return footers.Count; } }
		public void AddFooterView (View v) { v.Parent = this; footers.Add (v); }
		public bool RemoveFooterView (View v) { if (!footers.Remove (v)) return false; v.Parent = null; return true; }

		/// <summary>The header and footer views are on the list, as its children are.</summary>
		internal override View FindViewTraversal (int id)
		{
			var found = base.FindViewTraversal (id);
			foreach (var v in headers.Concat (footers))
				found = found ?? v.FindViewTraversal (id);
			return found;
		}
		/// <summary>Scrolls the list so that position is its first shown item.</summary>
		public void SetSelection (int position) { FirstVisiblePosition = Math.Max (0, Math.Min (position, Count - 1)); }
		public Android.Graphics.Drawables.Drawable Divider { get; set; }
		public int DividerHeight { get; set; }
	}

	[Register ("android/widget/GridView", DoNotGenerateAcw = true)]
	public partial class GridView : AbsListView
	{
		public GridView (Context context) : base (context) { }
		public GridView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected GridView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public int NumColumns { get; private set; } = 1;
		public int HorizontalSpacing { get; private set; }
		public int VerticalSpacing { get; private set; }
		public int ColumnWidth { get; private set; }
		public StretchMode StretchMode { get; set; } = StretchMode.StretchColumnWidth;
		public GravityFlags Gravity { get; private set; }
		public void SetNumColumns (int numColumns) { NumColumns = numColumns; }
		public void SetHorizontalSpacing (int horizontalSpacing) { HorizontalSpacing = horizontalSpacing; }
		public void SetVerticalSpacing (int verticalSpacing) { VerticalSpacing = verticalSpacing; }
		public void SetColumnWidth (int columnWidth) { ColumnWidth = columnWidth; }
		public void SetGravity (GravityFlags gravity) { Gravity = gravity; }
	}

	public enum StretchMode { NoStretch = 0, StretchSpacing = 1, StretchColumnWidth = 2, ColumnWidth = 2, StretchSpacingUniform = 3 }
}
