// Stand-in for Android's android.view.LayoutInflater: reads the app's layout file (layout/NAME.axml,
// plain Android layout XML) and makes its views, with ids (@+id/NAME), text (@string/NAME or literal),
// hint, visibility, enabled, checked, an image's src and a color background set from the attributes, and layout params
// of the parent's kind from layout_width and layout_height; <include> and <merge> as on Android.
// Tags name Android views (TextView, android.support.v4.view.ViewPager) or the app's own view
// classes by full name, in any letter case.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Android.Views
{
	[Register ("android/view/LayoutInflater", DoNotGenerateAcw = true)]
	public abstract partial class LayoutInflater : Java.Lang.Object
	{
		static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type> ();

		protected LayoutInflater (Context context) { Context = context; }

		public Context Context { get; private set; }

		public static LayoutInflater From (Context context) { return new PhoneLayoutInflater (context); }

		public View Inflate (int resource, ViewGroup root) { return Inflate (resource, root, root != null); }

		public View Inflate (int resource, ViewGroup root, bool attachToRoot)
		{
			var path = ResourceTable.LayoutFile (resource);
			var top = XDocument.Load (path, LoadOptions.SetLineInfo).Root;
			if (top.Name.LocalName == "merge") {
				if (root == null || !attachToRoot)
					throw new InflateException ("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
				AddChildren (top, root);
				return root;
			}
			var view = Make (top, root);
			if (root != null && attachToRoot) {
				root.AddView (view);
				return root;
			}
			return view;
		}

		void AddChildren (XElement parent, ViewGroup group)
		{
			foreach (var e in parent.Elements ()) {
				if (e.Name.LocalName == "include") {
					var layout = (string) e.Attribute ("layout");
					var included = Inflate (ResourceTable.Id ("Layout", layout.Substring (layout.IndexOf ('/') + 1)), group, false);
					var id = (string) e.Attribute (android + "id");
					if (id != null)
						included.Id = ResourceTable.Id ("Id", id.Substring (id.IndexOf ('/') + 1));
					group.AddView (included);
				} else
					group.AddView (Make (e, group));
			}
		}

		/// <summary>The element's view; under a parent, with the parent's kind of layout params of its layout_width and layout_height.</summary>
		View Make (XElement e, ViewGroup parent)
		{
			var tag = e.Name.LocalName == "view" ? (string) e.Attribute ("class") : e.Name.LocalName;
			var type = Find (tag);
			if (type == null)
				throw new InflateException (string.Format ("{0} line #{1}: Error inflating class {2}", e.BaseUri, ((System.Xml.IXmlLineInfo) e).LineNumber, tag));
			var attrs = new XmlAttributeSet (e);
			var ctor = type.GetConstructor (new [] { typeof (Context), typeof (IAttributeSet) });
			var view = (View) (ctor != null ? ctor.Invoke (new object [] { Context, attrs }) : Activator.CreateInstance (type, Context));
			Apply (view, e);
			string w = (string) e.Attribute (android + "layout_width"), h = (string) e.Attribute (android + "layout_height");
			for (var t = parent == null ? null : parent.GetType (); t != null && view.LayoutParameters == null; t = t.BaseType) {
				var make = t.GetNestedType ("LayoutParams") == null ? null : t.GetNestedType ("LayoutParams").GetConstructor (new [] { typeof (int), typeof (int) });
				if (make != null)
					view.LayoutParameters = (ViewGroup.LayoutParams) make.Invoke (new object [] { Size (w), Size (h) });
			}
			var onClick = (string) e.Attribute (android + "onClick");
			if (onClick != null)
				view.Click += (s, ev) => CallOnClick (view, onClick);
			var group = view as ViewGroup;
			if (group != null)
				AddChildren (e, group);
			view.OnFinishInflate ();
			return view;
		}

		/// <summary>android:onClick: the public method NAME(View) of the context that inflated the view.</summary>
		void CallOnClick (View view, string name)
		{
			var m = Context.GetType ().GetMethod (name, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new [] { typeof (View) }, null);
			if (m == null)
				throw new Java.Lang.IllegalStateException ("Could not find method " + name + "(View) in the activity class " + Context.GetType ().Name);
			try {
				m.Invoke (Context, new object [] { view });
			} catch (System.Reflection.TargetInvocationException ex) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (ex.InnerException).Throw ();
			}
		}

		static void Apply (View view, XElement e)
		{
			Func<string, string> a = name => (string) e.Attribute (android + name);
			if (a ("id") != null)
				view.Id = ResourceTable.Id ("Id", a ("id").Substring (a ("id").IndexOf ('/') + 1));
			if (a ("visibility") != null)
				view.Visibility = a ("visibility") == "gone" ? ViewStates.Gone : a ("visibility") == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
			if (a ("enabled") != null)
				view.Enabled = a ("enabled") == "true";
			if (a ("background") != null && (a ("background").StartsWith ("#") || a ("background").StartsWith ("@color/")))
				view.Background = new Android.Graphics.Drawables.ColorDrawable (new Android.Graphics.Color (ResourceTable.Argb (a ("background"))));
			if (a ("tag") != null)
				view.Tag = new Java.Lang.String (ResourceTable.Text (a ("tag")));
			var text = view as TextView;
			if (text != null && a ("text") != null)
				text.Text = ResourceTable.Text (a ("text"));
			if (text != null && a ("hint") != null)
				text.Hint = ResourceTable.Text (a ("hint"));
			var image = view as Android.Widget.ImageView;
			if (image != null && a ("src") != null && a ("src").StartsWith ("@drawable/"))
				image.SetImageResource (ResourceTable.Id ("Drawable", a ("src").Substring (10)));
			var check = view as CompoundButton;
			if (check != null && a ("checked") != null)
				check.Checked = a ("checked") == "true";
		}

		/// <summary>A layout_width or layout_height: match_parent (-1), wrap_content (-2) or a dimension in pixels.</summary>
		static int Size (string value)
		{
			return value == null ? ViewGroup.LayoutParams.WrapContent : value == "match_parent" || value == "fill_parent" ? ViewGroup.LayoutParams.MatchParent
				: value == "wrap_content" ? ViewGroup.LayoutParams.WrapContent : (int) ResourceTable.Pixels (value);
		}

		static Type Find (string tag)
		{
			Type t;
			lock (types) {
				if (types.TryGetValue (tag, out t))
					return t;
				var names = tag.Contains ('.') ? new [] { tag } : new [] { "Android.Widget." + tag, "Android.Views." + tag, "Android.Webkit." + tag };
				t = AppDomain.CurrentDomain.GetAssemblies ()
					.SelectMany (asm => { try { return asm.GetTypes (); } catch (System.Reflection.ReflectionTypeLoadException ex) { return ex.Types.Where (x => x != null).ToArray (); } })
					.FirstOrDefault (x => typeof (View).IsAssignableFrom (x) && names.Any (n => string.Equals (x.FullName, n, StringComparison.OrdinalIgnoreCase)));
				return types [tag] = t;
			}
		}

		sealed class PhoneLayoutInflater : LayoutInflater
		{
			public PhoneLayoutInflater (Context context) : base (context) { }
		}

		sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
		{
			readonly XAttribute [] attrs;
			public XmlAttributeSet (XElement e) { attrs = e.Attributes ().Where (x => !x.IsNamespaceDeclaration).ToArray (); }
			public int AttributeCount { get { return attrs.Length; } }
			public string GetAttributeName (int index) { return attrs [index].Name.LocalName; }
			public string GetAttributeValue (int index) { return attrs [index].Value; }
			public string GetAttributeValue (string @namespace, string name)
			{
				var x = attrs.FirstOrDefault (y => y.Name.LocalName == name && (@namespace == null || y.Name.NamespaceName == @namespace));
				return x == null ? null : x.Value;
			}
		}
	}

	[Register ("android/view/InflateException", DoNotGenerateAcw = true)]
	public partial class InflateException : Java.Lang.RuntimeException
	{
		public InflateException (string message) : base (message) { }
	}
}
