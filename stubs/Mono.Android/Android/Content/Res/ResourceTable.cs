// Stand-in for the app's compiled resources (resources.arsc): ids come from the app's Resource class
// (SELVADEX.APP.Resource in the assembly of the launcher activity, found by reflection; the numbers stay
// as they are), the files from the app's Resources folder: $SELVADEX_RES, or the nearest
// 004_SELVADEXAPP/Resources above the app or the working folder; strings from values/strings.xml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;

namespace Android.Content.Res
{
	static partial class ResourceTable
	{
		static readonly Dictionary<string, Dictionary<string, int>> byName = new Dictionary<string, Dictionary<string, int>> ();
		static readonly Dictionary<int, string> names = new Dictionary<int, string> ();
		static Dictionary<string, string> strings;
		static string dir;
		static int nextId = 0x7f7f0000;

		internal static Type ResourceClass {
			get {
				var asm = ActivityThread.AppAssembly;
				return asm == null ? null : asm.GetType ("SELVADEX.APP.Resource") ?? asm.GetTypes ().FirstOrDefault (t => t.Name == "Resource" && !t.IsNested);
			}
		}

		internal static string Dir {
			get {
				if (dir != null)
					return dir;
				var env = Environment.GetEnvironmentVariable ("SELVADEX_RES");
				if (!string.IsNullOrEmpty (env))
					return dir = Path.GetFullPath (env);
				var starts = new [] { Directory.GetCurrentDirectory (), ActivityThread.AppAssembly == null ? null : Path.GetDirectoryName (ActivityThread.AppAssembly.Location) };
				foreach (var start in starts.Where (s => !string.IsNullOrEmpty (s)))
					for (var d = new DirectoryInfo (start); d != null; d = d.Parent) {
						var res = Path.Combine (d.FullName, "004_SELVADEXAPP", "Resources");
						if (Directory.Exists (res))
							return dir = res;
					}
				throw new Resources.NotFoundException ("no Resources folder: set SELVADEX_RES");
			}
		}

		static Dictionary<string, int> Kind (string kind)
		{
			Dictionary<string, int> table;
			if (byName.TryGetValue (kind, out table))
				return table;
			table = new Dictionary<string, int> ();
			var type = ResourceClass == null ? null : ResourceClass.GetNestedType (kind);
			if (type != null)
				foreach (var f in type.GetFields (BindingFlags.Public | BindingFlags.Static).Where (f => f.FieldType == typeof (int))) {
					int v = (int) f.GetValue (null);
					table [f.Name] = v;
					names [v] = f.Name;
				}
			return byName [kind] = table;
		}

		/// <summary>The id of kind/name (kind as in the Resource class: Id, Layout, String, ...); a name
		/// that the class lacks (an @+id that no code looks up) gets an id of its own.</summary>
		internal static int Id (string kind, string name)
		{
			var table = Kind (kind);
			int id;
			if (!table.TryGetValue (name, out id)) {
				table [name] = id = nextId++;
				names [id] = name;
			}
			return id;
		}

		internal static string Name (string kind, int id)
		{
			Kind (kind);
			string name;
			return names.TryGetValue (id, out name) ? name : null;
		}

		internal static string Name (int id)
		{
			foreach (var kind in new [] { "Id", "Layout", "String", "Drawable", "Attribute", "Color" }) {
				var name = Name (kind, id);
				if (name != null)
					return name;
			}
			return null;
		}

		/// <summary>The Resource class's nested classes by Android resource type.</summary>
		internal static readonly Dictionary<string, string> Kinds = new Dictionary<string, string> {
			{ "id", "Id" }, { "layout", "Layout" }, { "string", "String" }, { "drawable", "Drawable" }, { "mipmap", "Mipmap" },
			{ "color", "Color" }, { "dimen", "Dimension" }, { "array", "Array" }, { "anim", "Animation" }, { "attr", "Attribute" },
			{ "style", "Style" }, { "raw", "Raw" },
		};

		internal static int Find (string kind, string name)
		{
			int id;
			return Kind (kind).TryGetValue (name, out id) ? id : 0;
		}

		/// <summary>A string-array of values/arrays.xml (or strings.xml), items resolved as text.</summary>
		internal static string [] StringArray (string name)
		{
			foreach (var file in new [] { "arrays.xml", "strings.xml" }) {
				var path = Path.Combine (Dir, "values", file);
				var e = File.Exists (path) ? XDocument.Load (path).Root.Elements ("string-array").FirstOrDefault (x => (string) x.Attribute ("name") == name) : null;
				if (e != null)
					return e.Elements ("item").Select (i => Text (i.Value)).ToArray ();
			}
			throw new Resources.NotFoundException ("String array resource @array/" + name);
		}

		internal static string String (string name)
		{
			if (strings == null) {
				var path = Path.Combine (Dir, "values", "strings.xml");
				strings = File.Exists (path)
					? XDocument.Load (path).Root.Elements ("string").ToDictionary (e => (string) e.Attribute ("name"), e => e.Value.Replace ("\\n", "\n").Replace ("\\'", "'"))
					: new Dictionary<string, string> ();
			}
			string s;
			if (!strings.TryGetValue (name, out s))
				throw new Resources.NotFoundException ("String resource @string/" + name);
			return s;
		}

		/// <summary>A layout or resource reference (@string/x, @+id/x, ...) or a literal value, as text.</summary>
		internal static string Text (string value)
		{
			return value != null && value.StartsWith ("@string/") ? String (value.Substring (8)) : value;
		}

		internal static string LayoutFile (int layoutId)
		{
			var name = Name ("Layout", layoutId);
			if (name == null)
				throw new Resources.NotFoundException ("Resource ID #0x" + layoutId.ToString ("x"));
			foreach (var ext in new [] { ".axml", ".xml" }) {
				var path = Path.Combine (Dir, "layout", name + ext);
				if (File.Exists (path))
					return path;
			}
			throw new Resources.NotFoundException ("layout/" + name + ".axml in " + Dir);
		}

		internal static void Reset () { byName.Clear (); names.Clear (); strings = null; dir = null; }
	}
}
