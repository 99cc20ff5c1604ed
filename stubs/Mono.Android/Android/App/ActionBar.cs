// Stand-in for Android's android.app.ActionBar: only its LayoutParams sizes are used.
using System;
using Android.Runtime;

namespace Android.App
{
	[Register ("android/app/ActionBar", DoNotGenerateAcw = true)]
	public abstract partial class ActionBar : Java.Lang.Object
	{
		[Register ("android/app/ActionBar$LayoutParams", DoNotGenerateAcw = true)]
		public partial class LayoutParams : Android.Views.ViewGroup.MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
		}
	}
}
