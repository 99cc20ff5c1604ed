// Stand-in for the support library's android.support.v4.view.ViewPager and PagerAdapter (and
// FragmentPagerAdapter): the pager shows the current page, made by its adapter, and raises PageSelected.
using System;
using Android.Content;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.View
{
	[Register ("android/support/v4/view/ViewPager", DoNotGenerateAcw = true)]
	public partial class ViewPager : ViewGroup
	{
		PagerAdapter adapter;
		int current;

		public ViewPager (Context context) : base (context) { }
		public ViewPager (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected ViewPager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public PagerAdapter Adapter
		{
			get { return adapter; }
			set { adapter = value; if (value != null) value.pager = this; current = 0; Populate (); }
		}

		public int CurrentItem { get { return current; } set { SetCurrentItem (value, true); } }

		public event EventHandler<PageSelectedEventArgs> PageSelected;
		IOnPageChangeListener listener;
		public void SetOnPageChangeListener (IOnPageChangeListener l) { listener = l; }

		public void SetCurrentItem (int item, bool smoothScroll)
		{
			if (adapter == null || item < 0 || item >= adapter.Count)
				return;
			bool changed = item != current;
			current = item;
			Populate ();
			if (!changed)
				return;
			if (PageSelected != null)
				PageSelected (this, new PageSelectedEventArgs (item));
			if (listener != null)
				listener.OnPageSelected (item);
		}

		/// <summary>Shows the current page: the adapter makes (or finds again) the page's view.</summary>
		internal void Populate ()
		{
			RemoveAllViews ();
			if (adapter != null && adapter.Count > 0)
				adapter.InstantiateItem (this, Math.Min (current, adapter.Count - 1));
		}

		[Register ("android/support/v4/view/ViewPager$OnPageChangeListener", "", "Android.Support.V4.View.ViewPager/IOnPageChangeListenerInvoker")]
		public partial interface IOnPageChangeListener : IJavaObject
		{
			void OnPageScrollStateChanged (int state);
			void OnPageScrolled (int position, float positionOffset, int positionOffsetPixels);
			void OnPageSelected (int position);
		}

		public partial class PageSelectedEventArgs : EventArgs
		{
			public PageSelectedEventArgs (int position) { Position = position; }
			public int Position { get; private set; }
		}
	}

	[Register ("android/support/v4/view/PagerAdapter", DoNotGenerateAcw = true)]
	public abstract partial class PagerAdapter : Java.Lang.Object
	{
		internal ViewPager pager;

		protected PagerAdapter () { }
		protected PagerAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public abstract int Count { get; }
		public abstract bool IsViewFromObject (Android.Views.View view, Java.Lang.Object @object);
		/// <summary>As on Android, the ViewGroup forms fall back on the older View forms, which the adapter must override.</summary>
		public virtual Java.Lang.Object InstantiateItem (ViewGroup container, int position) { return InstantiateItem ((Android.Views.View) container, position); }
		public virtual Java.Lang.Object InstantiateItem (Android.Views.View container, int position) { throw new NotSupportedException ("Required method instantiateItem was not overridden"); }
		public virtual void DestroyItem (ViewGroup container, int position, Java.Lang.Object @object) { DestroyItem ((Android.Views.View) container, position, @object); }
		public virtual void DestroyItem (Android.Views.View container, int position, Java.Lang.Object @object) { throw new NotSupportedException ("Required method destroyItem was not overridden"); }
		public const int PositionUnchanged = -1, PositionNone = -2;
		public virtual int GetItemPosition (Java.Lang.Object @object) { return PositionUnchanged; }
		public virtual void NotifyDataSetChanged () { if (pager != null) pager.Populate (); }
	}
}

namespace Android.Support.V4.App
{
	[Register ("android/support/v4/app/FragmentPagerAdapter", DoNotGenerateAcw = true)]
	public abstract partial class FragmentPagerAdapter : Android.Support.V4.View.PagerAdapter
	{
		readonly FragmentManager manager;

		protected FragmentPagerAdapter (FragmentManager fm) { manager = fm; }

		public abstract Fragment GetItem (int position);

		public override Java.Lang.Object InstantiateItem (ViewGroup container, int position)
		{
			var fragment = GetItem (position);
			var view = fragment.PerformAttach ((Android.App.Activity) container.Context, container);
			if (view != null)
				container.AddView (view);
			return fragment;
		}

		public override bool IsViewFromObject (Android.Views.View view, Java.Lang.Object @object) { return ((Fragment) @object).View == view; }
	}
}
