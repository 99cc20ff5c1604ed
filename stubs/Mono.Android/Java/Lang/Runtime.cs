// Stand-in for Mono.Android's java.lang.Runtime and java.lang.Process: Exec runs a program of this
// machine (the command split at white space, as Java does) and hands its output as InputStream.
using System;
using System.Linq;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/Runtime", DoNotGenerateAcw = true)]
	public partial class Runtime : Object
	{
		static readonly Runtime current = new Runtime ();

		public static Runtime GetRuntime () { return current; }

		public Process Exec (string command)
		{
			var words = command.Split (new [] { ' ', '\t', '\n' }, StringSplitOptions.RemoveEmptyEntries);
			var info = new System.Diagnostics.ProcessStartInfo (words [0]) { RedirectStandardOutput = true, UseShellExecute = false };
			foreach (var w in words.Skip (1))
				info.ArgumentList.Add (w);
			try {
				return new Process (System.Diagnostics.Process.Start (info));
			} catch (System.ComponentModel.Win32Exception e) {
				throw new Java.IO.IOException ("Cannot run program \"" + words [0] + "\": " + e.Message);
			}
		}
	}

	[Register ("java/lang/Process", DoNotGenerateAcw = true)]
	public partial class Process : Object
	{
		readonly System.Diagnostics.Process process;

		internal Process (System.Diagnostics.Process process) { this.process = process; }

		public System.IO.Stream InputStream { get { return process.StandardOutput.BaseStream; } }

		public void Destroy ()
		{
			if (!process.HasExited)
				process.Kill ();
			process.Dispose ();
		}
	}
}
