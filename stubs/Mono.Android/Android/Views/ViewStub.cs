// Stand-in for Android's android.view.ViewStub: stands in its parent for a layout (android:layout) that is
// inflated in its place when it is made visible or Inflate is called.
using System;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	[Register ("android/view/ViewStub", DoNotGenerateAcw = true)]
	public sealed partial class ViewStub : View
	{
		View inflated;

		public ViewStub (Context context) : base (context) { }
		public ViewStub (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			var layout = attrs == null ? null : attrs.GetAttributeValue (null, "layout");
			if (layout != null)
				LayoutResource = ResourceTable.Id ("Layout", layout.Substring (layout.IndexOf ('/') + 1));
			var id = attrs == null ? null : attrs.GetAttributeValue (null, "inflatedId");
			if (id != null)
				InflatedId = ResourceTable.Id ("Id", id.Substring (id.IndexOf ('/') + 1));
		}

		public int LayoutResource { get; set; }
		public int InflatedId { get; set; } = -1;

		public override ViewStates Visibility
		{
			get { return inflated != null ? inflated.Visibility : base.Visibility; }
			set {
				if (inflated != null)
					inflated.Visibility = value;
				else if (value != ViewStates.Gone)
					Inflate ().Visibility = value;
				else
					base.Visibility = value;
			}
		}

		public View Inflate ()
		{
			var parent = Parent as ViewGroup;
			if (parent == null)
				throw new InvalidOperationException ("ViewStub must have a non-null ViewGroup viewParent");
			inflated = LayoutInflater.From (Context).Inflate (LayoutResource, parent, false);
			if (InflatedId != -1)
				inflated.Id = InflatedId;
			int index = parent.IndexOfChild (this);
			parent.RemoveView (this);
			parent.AddView (inflated, index);
			return inflated;
		}
	}
}
