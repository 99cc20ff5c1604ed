// Stand-in for the support library's android.support.v4.app.ListFragment: a fragment whose view is a
// list; a tap on an item comes to OnListItemClick.
using System;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.Support.V4.App
{
	[Register ("android/support/v4/app/ListFragment", DoNotGenerateAcw = true)]
	public partial class ListFragment : Fragment
	{
		public ListFragment () { }
		protected ListFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public ListView ListView { get; private set; }

		public override Android.Views.View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			ListView = new ListView (Activity);
			ListView.ItemClick += (sender, e) => OnListItemClick (ListView, e.View, e.Position, e.Id);
			return ListView;
		}

		public virtual void OnListItemClick (ListView l, Android.Views.View v, int position, long id) { }
	}
}
