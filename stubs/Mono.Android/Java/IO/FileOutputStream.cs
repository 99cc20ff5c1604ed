// Stand-in for Mono.Android's java.io.OutputStream and FileOutputStream: bytes written to a file.
using System;
using Android.Runtime;

namespace Java.IO
{
	[Register ("java/io/OutputStream", DoNotGenerateAcw = true)]
	public abstract partial class OutputStream : Java.Lang.Object
	{
		internal System.IO.Stream Stream;

		public virtual void Write (byte [] buffer) { Stream.Write (buffer, 0, buffer.Length); }
		public virtual void Close () { Stream.Dispose (); }
	}

	[Register ("java/io/FileOutputStream", DoNotGenerateAcw = true)]
	public partial class FileOutputStream : OutputStream
	{
		public FileOutputStream (File file)
		{
			try {
				Stream = new System.IO.FileStream (file.Path, System.IO.FileMode.Create, System.IO.FileAccess.Write);
			} catch (System.IO.IOException e) {
				throw new FileNotFoundException (file.Path + ": " + e.Message);
			} catch (UnauthorizedAccessException e) {
				throw new FileNotFoundException (file.Path + ": " + e.Message);
			}
		}
	}
}
