// Stand-in for Universal Image Loader's com.nostra13.universalimageloader.core.assist.ImageLoadingListener
// and FailReason: what ImageLoader tells of a load, and why one failed.
using System;
using Android.Graphics;
using Android.Runtime;
using Android.Views;

namespace Com.Nostra13.Universalimageloader.Core.Assist
{
	[Register ("com/nostra13/universalimageloader/core/assist/ImageLoadingListener", "", "")]
	public partial interface IImageLoadingListener : IJavaObject
	{
		void OnLoadingStarted (string imageUri, View view);
		void OnLoadingFailed (string imageUri, View view, FailReason failReason);
		void OnLoadingComplete (string imageUri, View view, Bitmap loadedImage);
		void OnLoadingCancelled (string imageUri, View view);
	}

	[Register ("com/nostra13/universalimageloader/core/assist/FailReason", DoNotGenerateAcw = true)]
	public sealed partial class FailReason : Java.Lang.Object
	{
		public static readonly FailReason IoError = new FailReason ("IO_ERROR");
		public static readonly FailReason DecodingError = new FailReason ("DECODING_ERROR");

		readonly string name;
		FailReason (string name) { this.name = name; }
		public override string ToString () { return name; }
	}
}
