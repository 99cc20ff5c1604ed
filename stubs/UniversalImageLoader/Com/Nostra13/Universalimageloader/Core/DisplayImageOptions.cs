// Stand-in for Universal Image Loader's com.nostra13.universalimageloader.core.DisplayImageOptions
// and its Builder: what ImageLoader shows while, instead of and after loading, and where it caches.
using System;
using Android.Graphics;
using Android.Runtime;
using Com.Nostra13.Universalimageloader.Core.Display;

namespace Com.Nostra13.Universalimageloader.Core
{
	[Register ("com/nostra13/universalimageloader/core/DisplayImageOptions", DoNotGenerateAcw = true)]
	public sealed partial class DisplayImageOptions : Java.Lang.Object
	{
		DisplayImageOptions (Builder builder)
		{
			ImageForEmptyUri = builder.imageForEmptyUri;
			StubImage = builder.stubImage;
			ImageOnFail = builder.imageOnFail;
			IsCacheInMemory = builder.cacheInMemory;
			IsCacheOnDisc = builder.cacheOnDisc;
			Config = builder.config;
			Displayer = builder.displayer;
		}

		internal int ImageForEmptyUri { get; private set; }
		internal int StubImage { get; private set; }
		internal int ImageOnFail { get; private set; }
		internal bool IsCacheInMemory { get; private set; }
		internal bool IsCacheOnDisc { get; private set; }
		internal Bitmap.Config Config { get; private set; }
		internal IBitmapDisplayer Displayer { get; private set; }

		[Register ("com/nostra13/universalimageloader/core/DisplayImageOptions$Builder", DoNotGenerateAcw = true)]
		public partial class Builder : Java.Lang.Object
		{
			internal int imageForEmptyUri, stubImage, imageOnFail;
			internal bool cacheInMemory, cacheOnDisc;
			internal Bitmap.Config config;
			internal IBitmapDisplayer displayer;

			public Builder ShowImageForEmptyUri (int imageRes) { imageForEmptyUri = imageRes; return this; }
			public Builder ShowStubImage (int imageRes) { stubImage = imageRes; return this; }
			public Builder ShowImageOnFail (int imageRes) { imageOnFail = imageRes; return this; }
			public Builder CacheInMemory (bool cacheInMemory) { this.cacheInMemory = cacheInMemory; return this; }
			public Builder CacheOnDisc (bool cacheOnDisc) { this.cacheOnDisc = cacheOnDisc; return this; }
			public Builder BitmapConfig (Bitmap.Config bitmapConfig) { config = bitmapConfig; return this; }
			public Builder Displayer (IBitmapDisplayer displayer) { this.displayer = displayer; return this; }
			public DisplayImageOptions Build () { return new DisplayImageOptions (this); }
		}
	}
}
