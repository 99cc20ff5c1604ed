// Stand-in for Universal Image Loader's com.nostra13.universalimageloader.core.ImageLoader: loads an
// image from http(s):// or file:// off the UI thread, keeps it in a memory cache and in a disc cache
// (uil/ in the data folder) as the options ask, and shows it in its ImageView on the UI loop: the
// stub image while loading, the empty-uri image for no uri, the fail image when loading fails.
using System;
using System.IO;
using System.Collections.Generic;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Nostra13.Universalimageloader.Core.Assist;

namespace Com.Nostra13.Universalimageloader.Core
{
	[Register ("com/nostra13/universalimageloader/core/ImageLoader", DoNotGenerateAcw = true)]
	public partial class ImageLoader : Java.Lang.Object
	{
		static ImageLoader instance;
		static readonly HttpClient http = new HttpClient ();
		static readonly DisplayImageOptions defaultOptions = new DisplayImageOptions.Builder ().Build ();

		readonly Dictionary<string, Bitmap> memoryCache = new Dictionary<string, Bitmap> ();
		readonly ConditionalWeakTable<ImageView, string> shownUri = new ConditionalWeakTable<ImageView, string> ();

		public static ImageLoader Instance { get { return instance ?? (instance = new ImageLoader ()); } }

		public void DisplayImage (string uri, ImageView imageView, DisplayImageOptions options) { Display (uri, imageView, options, null); }
		public void DisplayImage (string uri, ImageView imageView, IImageLoadingListener listener) { Display (uri, imageView, null, listener); }
		public void LoadImage (string uri, DisplayImageOptions options, IImageLoadingListener listener) { Display (uri, null, options, listener); }

		async void Display (string uri, ImageView view, DisplayImageOptions options, IImageLoadingListener listener)
		{
			options = options ?? defaultOptions;
			if (view != null)
				shownUri.AddOrUpdate (view, uri ?? "");
			listener?.OnLoadingStarted (uri, view);
			if (string.IsNullOrEmpty (uri)) {
				Show (view, options.ImageForEmptyUri);
				listener?.OnLoadingComplete (uri, view, null);
				return;
			}
			Bitmap bitmap;
			lock (memoryCache)
				memoryCache.TryGetValue (uri, out bitmap);
			FailReason failure = null;
			if (bitmap == null) {
				Show (view, options.StubImage);
				try {
					bitmap = await Task.Run (() => Load (uri, options));
					if (bitmap == null)
						failure = FailReason.DecodingError;
					else if (options.IsCacheInMemory)
						lock (memoryCache)
							memoryCache [uri] = bitmap;
				} catch (Exception e) when (e is IOException || e is HttpRequestException || e is UnauthorizedAccessException || e is ArgumentException) {
					failure = FailReason.IoError;
				}
			}
			string current;
			if (view != null && (!shownUri.TryGetValue (view, out current) || current != uri)) {
				listener?.OnLoadingCancelled (uri, view);
				return;
			}
			if (failure != null) {
				Show (view, options.ImageOnFail);
				listener?.OnLoadingFailed (uri, view, failure);
				return;
			}
			if (view != null) {
				if (options.Displayer != null)
					options.Displayer.Display (bitmap, view);
				else
					view.SetImageBitmap (bitmap);
			}
			listener?.OnLoadingComplete (uri, view, bitmap);
		}

		static void Show (ImageView view, int resId)
		{
			if (view != null && resId != 0)
				view.SetImageResource (resId);
		}

		static Bitmap Load (string uri, DisplayImageOptions options)
		{
			var cached = System.IO.Path.Combine (Android.App.ActivityThread.DataDir, "uil",
				Convert.ToHexString (MD5.HashData (Encoding.UTF8.GetBytes (uri))));
			byte [] data;
			if (options.IsCacheOnDisc && File.Exists (cached))
				data = File.ReadAllBytes (cached);
			else if (uri.StartsWith ("http://", StringComparison.OrdinalIgnoreCase) || uri.StartsWith ("https://", StringComparison.OrdinalIgnoreCase))
				data = http.GetByteArrayAsync (uri).GetAwaiter ().GetResult ();
			else if (uri.StartsWith ("file://", StringComparison.OrdinalIgnoreCase))
				data = File.ReadAllBytes (uri.Substring ("file://".Length));
			else
				throw new ArgumentException ("UIL doesn't support scheme(protocol) by default [" + uri + "]");
			if (options.IsCacheOnDisc && !File.Exists (cached)) {
				Directory.CreateDirectory (System.IO.Path.GetDirectoryName (cached));
				File.WriteAllBytes (cached, data);
			}
			using (var stream = new MemoryStream (data))
				return BitmapFactory.DecodeStream (stream, null, new BitmapFactory.Options { InPreferredConfig = options.Config });
		}
	}
}
