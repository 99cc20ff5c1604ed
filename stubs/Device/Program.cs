// Stand-in for the phone, from the console: `Device [APP.dll]` starts the app's launcher activity, prints
// the screen, and takes commands from stdin: tap ID [ROW], type ID TEXT, item LISTID N, swipe ID left|right|down,
// hold ID MS, js SCRIPT (on the web page shown), net on|off (the phone's network), back, wait [MS], screen, quit.
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Loader;

namespace Device
{
	static class Program
	{
		static int Main (string [] args)
		{
			var path = args.Length > 0 ? Path.GetFullPath (args [0]) : Path.Combine (AppContext.BaseDirectory, "004_SELVADEXAPP.dll");
			var phone = new Phone ();
			// The app's own packages (managed and native, e.g. SQLite's) are found as its deps.json says.
			var deps = new AssemblyDependencyResolver (path);
			AssemblyLoadContext.Default.Resolving += (context, name) => deps.ResolveAssemblyToPath (name) is string p ? context.LoadFromAssemblyPath (p) : null;
			AssemblyLoadContext.Default.ResolvingUnmanagedDll += (asm, name) => deps.ResolveUnmanagedDllToPath (name) is string p ? NativeLibrary.Load (p) : IntPtr.Zero;
			try {
				phone.Start (Phone.Launcher (Assembly.LoadFrom (path)));
			} catch (Exception e) {
				Console.WriteLine ("!! " + e);
			}
			Console.Write (phone.Screen ());
			string line;
			while ((line = Console.ReadLine ()) != null) {
				var words = line.Trim ().Split (new [] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
				if (words.Length == 0)
					continue;
				try {
					switch (words [0]) {
					case "tap": phone.Tap (words [1], words.Length > 2 && int.TryParse (words [2], out int row) ? row : -1); break;
					case "type": phone.Type (words [1], words.Length > 2 ? words [2] : ""); break;
					case "item": phone.Item (words [1], int.Parse (words [2])); break;
					case "swipe": if (words [2] == "down") phone.Pull (words [1]); else phone.Swipe (words [1], words [2] == "left"); break;
					case "hold": phone.Hold (words [1], int.Parse (words [2])); break;
					case "js": phone.Js (line.Trim ().Substring (2).Trim ()); break;
					case "net": phone.Net (words [1] == "on"); break;
					case "back": phone.Back (); break;
					case "wait": phone.Wait (words.Length > 1 ? int.Parse (words [1]) : 0); break;
					case "screen": break;
					case "quit": return 0;
					default: Console.WriteLine ("?? commands: tap ID [ROW], type ID TEXT, item LISTID N, swipe ID left|right|down, hold ID MS, js SCRIPT, net on|off, back, wait [MS], screen, quit"); continue;
					}
				} catch (IndexOutOfRangeException) {
					Console.WriteLine ("?? " + words [0] + " needs more words");
				} catch (Exception e) {
					Console.WriteLine ("!! " + e.GetType ().Name + ": " + e.Message);
				}
				Console.Write (phone.Screen ());
			}
			return 0;
		}
	}
}
