// Stand-in for Android's android.database.ContentObserver.
using System;
using Android.OS;
using Android.Runtime;

namespace Android.Database
{
	[Register ("android/database/ContentObserver", DoNotGenerateAcw = true)]
	public abstract partial class ContentObserver : Java.Lang.Object
	{
		protected ContentObserver (Handler handler) { Handler = handler; }
		internal Handler Handler;

		public virtual void OnChange (bool selfChange) { }
	}
}
