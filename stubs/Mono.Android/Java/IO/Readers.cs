// Stand-in for Mono.Android's java.io readers: InputStreamReader reads text from a stream, BufferedReader by lines.
using System;
using Android.Runtime;

namespace Java.IO
{
	[Register ("java/io/Reader", DoNotGenerateAcw = true)]
	public abstract partial class Reader : Java.Lang.Object
	{
		internal System.IO.TextReader Text;

		public virtual void Close () { Text.Dispose (); }
		protected override void Dispose (bool disposing) { if (disposing) Close (); }
	}

	[Register ("java/io/InputStreamReader", DoNotGenerateAcw = true)]
	public partial class InputStreamReader : Reader
	{
		public InputStreamReader (System.IO.Stream @in) { Text = new System.IO.StreamReader (@in); }
		public InputStreamReader (System.IO.Stream @in, string charsetName) { Text = new System.IO.StreamReader (@in, System.Text.Encoding.GetEncoding (charsetName)); }
	}

	[Register ("java/io/BufferedReader", DoNotGenerateAcw = true)]
	public partial class BufferedReader : Reader
	{
		public BufferedReader (Reader @in) { Text = @in.Text; }
		public BufferedReader (Reader @in, int size) : this (@in) { }

		/// <summary>The next line without its line end, or null at the end of the stream.</summary>
		public string ReadLine ()
		{
			try {
				return Text.ReadLine ();
			} catch (System.IO.IOException e) {
				throw new IOException (e.Message);
			}
		}
	}
}
