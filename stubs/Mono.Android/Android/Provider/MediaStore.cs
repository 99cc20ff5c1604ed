// Stand-in for Android's android.provider.MediaStore: the names of its intents, extras and columns.
using System;
using Android.Runtime;

namespace Android.Provider
{
	[Register ("android/provider/MediaStore", DoNotGenerateAcw = true)]
	public sealed partial class MediaStore : Java.Lang.Object
	{
		public const string ExtraOutput = "output";

		public sealed partial class Images : Java.Lang.Object
		{
			public sealed partial class Media : Java.Lang.Object
			{
				public static class InterfaceConsts
				{
					public const string Data = "_data";
				}
			}
		}
	}
}
