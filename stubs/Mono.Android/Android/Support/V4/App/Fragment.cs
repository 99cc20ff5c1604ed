// Stand-in for the support library's android.support.v4.app.Fragment: a part of an activity's screen
// with its own view, made by OnCreateView when the fragment is added.
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.Support.V4.App
{
	[Register ("android/support/v4/app/Fragment", DoNotGenerateAcw = true)]
	public partial class Fragment : Java.Lang.Object
	{
		public Fragment () { }
		protected Fragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Android.App.Activity Activity { get; internal set; }
		public Context Context { get { return Activity; } }
		public Android.Views.View View { get; private set; }
		public Bundle Arguments { get; set; }
		public string Tag { get; internal set; }
		public bool IsAdded { get { return Activity != null; } }
		public bool IsHidden { get; internal set; }
		public bool IsVisible { get { return IsAdded && !IsHidden && View != null && View.Visibility == ViewStates.Visible; } }
		public FragmentManager FragmentManager { get { return Activity is FragmentActivity ? ((FragmentActivity) Activity).SupportFragmentManager : null; } }
		public Android.Content.Res.Resources Resources { get { return Activity.Resources; } }

		public virtual void OnAttach (Android.App.Activity activity) { }
		public virtual void OnCreate (Bundle savedInstanceState) { }
		public virtual Android.Views.View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) { return null; }
		public virtual void OnActivityCreated (Bundle savedInstanceState) { }
		public virtual void OnStart () { }
		public virtual void OnResume () { }
		public virtual void OnPause () { }
		public virtual void OnStop () { }
		public virtual void OnDestroyView () { }
		public virtual void OnDestroy () { }
		public virtual void OnHiddenChanged (bool hidden) { }
		public virtual void OnDetach () { }
		public virtual void OnActivityResult (int requestCode, int resultCode, Intent data) { }

		public string GetString (int resId) { return Activity.GetString (resId); }
		public void StartActivity (Intent intent) { Activity.StartActivity (intent); }
		public void StartActivityForResult (Intent intent, int requestCode) { Activity.StartActivityForResult (intent, requestCode); }

		/// <summary>Brings the fragment up to resumed in activity, making its view for container.</summary>
		internal Android.Views.View PerformAttach (Android.App.Activity activity, ViewGroup container)
		{
			if (Activity == null) {
				Activity = activity;
				OnAttach (activity);
				OnCreate (null);
			}
			if (View == null) {
				View = OnCreateView (LayoutInflater.From (activity), container, null);
				OnActivityCreated (null);
				OnStart ();
				OnResume ();
			}
			return View;
		}

		internal void PerformRemove ()
		{
			OnPause ();
			OnStop ();
			OnDestroyView ();
			OnDestroy ();
			OnDetach ();
			View = null;
			Activity = null;
		}
	}
}
