// Stand-in for Android's android.widget.Adapter interfaces and BaseAdapter: the items of a list, each
// made into a view on demand by GetView.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
	[Register ("android/widget/Adapter", "", "Android.Widget.IAdapterInvoker")]
	public partial interface IAdapter : IJavaObject
	{
		int Count { get; }
		Java.Lang.Object GetItem (int position);
		long GetItemId (int position);
		View GetView (int position, View convertView, ViewGroup parent);
	}

	[Register ("android/widget/ListAdapter", "", "Android.Widget.IListAdapterInvoker")]
	public partial interface IListAdapter : IAdapter { }

	[Register ("android/widget/SpinnerAdapter", "", "Android.Widget.ISpinnerAdapterInvoker")]
	public partial interface ISpinnerAdapter : IAdapter { }

	[Register ("android/widget/BaseAdapter", DoNotGenerateAcw = true)]
	public abstract partial class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
	{
		protected BaseAdapter () { }
		protected BaseAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public abstract int Count { get; }
		public abstract Java.Lang.Object GetItem (int position);
		public abstract long GetItemId (int position);
		public abstract View GetView (int position, View convertView, ViewGroup parent);

		public virtual bool HasStableIds { get { return false; } }
		public virtual bool IsEmpty { get { return Count == 0; } }

		/// <summary>The lists read their adapter afresh each time they are shown; they are told only to show
		/// or hide their empty view (an invalidated one too).</summary>
		public virtual void NotifyDataSetChanged () { if (Changed != null) Changed (); }
		internal event Action Changed;
		public virtual void NotifyDataSetInvalidated () { if (Changed != null) Changed (); }
	}

	[Register ("android/widget/BaseAdapter", DoNotGenerateAcw = true)]
	public abstract partial class BaseAdapter<T> : BaseAdapter
	{
		protected BaseAdapter () { }
		protected BaseAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public abstract T this [int position] { get; }
		public override Java.Lang.Object GetItem (int position) { var item = this [position]; return item as Java.Lang.Object; }
	}
}
