// Stand-in for the phone: starts the app's launcher activity on the Android stand-in, runs its UI loop,
// shows the screen as text and plays the user's taps, typing, list picks and the back key.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Device
{
	public class Phone
	{
		/// <summary>How long Wait lets the app work at most, in ms.</summary>
		public int Timeout { get; set; } = 15000;

		/// <summary>How long the app must stay idle, in ms, before Wait returns: time for work on its own threads to post back.</summary>
		public int Settle { get; set; } = 400;

		/// <summary>The app's [Activity(MainLauncher = true)] activity.</summary>
		public static Type Launcher (Assembly app)
		{
			return app.GetTypes ().FirstOrDefault (t => typeof (Activity).IsAssignableFrom (t)
				&& t.GetCustomAttributes<ActivityAttribute> (false).Any (a => a.MainLauncher))
				?? throw new InvalidOperationException ("no [Activity(MainLauncher = true)] in " + app.GetName ().Name);
		}

		/// <summary>Starts the app afresh with launcher as its first activity, and waits until it settles.</summary>
		public void Start (Type launcher)
		{
			HttpWatch.Start ();
			ActivityThread.Reset ();
			ActivityThread.Launch (launcher);
			Wait ();
		}

		public Activity Activity { get { return ActivityThread.Top; } }

		public void Tap (string id) { Do (() => Find (id).PerformClick ()); }

		public void Type (string id, string text)
		{
			Do (() => {
				var v = Find (id) as TextView ?? throw new InvalidOperationException (id + " takes no text");
				v.RequestFocus ();
				v.Text = text;
			});
		}

		public void Item (string listId, int n)
		{
			Do (() => {
				var list = Find (listId) as AdapterView ?? throw new InvalidOperationException (listId + " is not a list");
				if (n < 0 || n >= list.Count)
					throw new InvalidOperationException (listId + " has no item " + n);
				var adapter = list.RawAdapter;
				var view = adapter.GetView (n, null, list);
				// A row that takes its own taps (a header or footer with a click handler) gets the tap, as on Android.
				if (!view.PerformClick ())
					list.PerformItemClick (view, n, adapter.GetItemId (n));
			});
		}

		/// <summary>Swipes the pager at or inside the view: left shows the next page, right the one before.</summary>
		public void Swipe (string id, bool left)
		{
			Do (() => {
				var pager = Shown (Find (id)).OfType<Android.Support.V4.View.ViewPager> ().FirstOrDefault () ?? throw new InvalidOperationException ("no pages to swipe at " + id);
				pager.SetCurrentItem (pager.CurrentItem + (left ? 1 : -1), true);
			});
		}

		/// <summary>Runs script on the page of the WebView on the screen, as the page's own script would.</summary>
		public void Js (string script)
		{
			Do (() => {
				var web = Roots ().SelectMany (Shown).OfType<Android.Webkit.WebView> ().FirstOrDefault () ?? throw new InvalidOperationException ("no web page on the screen");
				web.LoadUrl ("javascript:" + script);
			});
		}

		public void Back ()
		{
			Do (() => {
				var dialog = ActivityThread.Dialogs.LastOrDefault ();
				var key = new KeyEvent (KeyEventActions.Down, Keycode.Back);
				var child = Activity is ActivityGroup ? ((ActivityGroup) Activity).CurrentActivity : null;
				if (dialog != null)
					dialog.OnBackPressed ();
				else if (child != null && child.OnKeyDown (Keycode.Back, key))
					return;
				else if (Activity != null && !Activity.OnKeyDown (Keycode.Back, key))
					Activity.OnBackPressed ();
			});
		}

		/// <summary>Runs the UI loop for ms, then until the app is idle: no message due, no async
		/// handler of the UI running, no HTTP request in flight (a service's work on its own thread),
		/// nothing posted for the next seconds (timers aside), for a moment.</summary>
		public void Wait (int ms = 0)
		{
			var looper = Looper.MainLooper;
			if (ms > 0)
				looper.Pump (Now + ms, () => false);
			long quietSince = -1;
			looper.Pump (Now + Timeout, () => {
				if (!looper.IsIdle (3000) || System.Threading.ThreadPool.PendingWorkItemCount > 0 || HttpWatch.InFlight > 0) {
					quietSince = -1;
					return false;
				}
				if (quietSince < 0)
					quietSince = Now;
				return Now - quietSince >= Settle;
			});
		}

		static long Now { get { return System.Environment.TickCount64; } }

		/// <summary>Counts the HTTP requests in flight, from HttpClient's diagnostic events.</summary>
		sealed class HttpWatch : IObserver<System.Diagnostics.DiagnosticListener>, IObserver<KeyValuePair<string, object>>
		{
			public static int InFlight;

			static HttpWatch () { System.Diagnostics.DiagnosticListener.AllListeners.Subscribe (new HttpWatch ()); }

			public static void Start () { }

			public void OnNext (System.Diagnostics.DiagnosticListener listener)
			{
				if (listener.Name == "HttpHandlerDiagnosticListener")
					listener.Subscribe (this);
			}

			public void OnNext (KeyValuePair<string, object> e)
			{
				if (e.Key == "System.Net.Http.HttpRequestOut.Start")
					System.Threading.Interlocked.Increment (ref InFlight);
				else if (e.Key == "System.Net.Http.HttpRequestOut.Stop")
					System.Threading.Interlocked.Decrement (ref InFlight);
			}

			public void OnCompleted () { }
			public void OnError (Exception error) { }
		}

		void Do (Action action)
		{
			lock (ActivityThread.Toasts)
				ActivityThread.Toasts.Clear ();
			Exception error = null;
			new Handler ().Post (() => { try { action (); } catch (Exception e) { error = e; } });
			Wait ();
			if (error != null)
				throw error;
		}

		/// <summary>The view with the id name (or, failing that, the shown text, or else the type of a view without an id) on the top dialog or activity.</summary>
		public View Find (string id)
		{
			foreach (var root in Roots ()) {
				var v = Shown (root).FirstOrDefault (x => IdName (x) == id) ?? Shown (root).FirstOrDefault (x => x is TextView && ((TextView) x).Text == id)
					?? Shown (root).FirstOrDefault (x => x.Id == -1 && x.GetType ().Name == id);
				if (v != null)
					return v;
			}
			throw new InvalidOperationException ("no view " + id + " on the screen");
		}

		IEnumerable<View> Roots ()
		{
			var dialog = ActivityThread.Dialogs.LastOrDefault ();
			if (dialog != null)
				yield return dialog.Window.DecorView;
			else if (Activity != null)
				yield return Activity.Window.DecorView;
		}

		static IEnumerable<View> Shown (View v)
		{
			if (v == null || v.Visibility != ViewStates.Visible)
				yield break;
			yield return v;
			var g = v as ViewGroup;
			for (int i = 0; g != null && !(g is AdapterView) && i < g.ChildCount; i++)
				foreach (var c in Shown (g.GetChildAt (i)))
					yield return c;
		}

		static string IdName (View v)
		{
			if (v.Id == -1)
				return null;
			try { return v.Context.Resources.GetResourceEntryName (v.Id); } catch (Exception) { return null; }
		}

		/// <summary>The screen as text: the activity, each shown view with an id or text, list items, dialogs and toasts.</summary>
		public string Screen ()
		{
			var sb = new StringBuilder ();
			var child = Activity is ActivityGroup ? ((ActivityGroup) Activity).CurrentActivity : null;
			sb.AppendLine ("== " + (Activity == null ? "(no activity: the app has ended)" : Activity.GetType ().FullName)
				+ (child == null ? "" : " / " + child.GetType ().FullName));
			if (Activity != null)
				Write (sb, Activity.Window.DecorView, "  ");
			foreach (var d in ActivityThread.Dialogs.ToList ()) {
				sb.AppendLine ("-- dialog" + (d.Title == null ? "" : " \"" + d.Title + "\""));
				Write (sb, d.Window.DecorView, "  ");
			}
			lock (ActivityThread.Toasts)
				foreach (var t in ActivityThread.Toasts)
					sb.AppendLine ("-- toast \"" + t + "\"");
			return sb.ToString ();
		}

		static void Write (StringBuilder sb, View v, string indent)
		{
			if (v == null || v.Visibility != ViewStates.Visible)
				return;
			var line = Describe (v);
			if (line != null)
				sb.Append (indent).AppendLine (line);
			var list = v as AdapterView;
			if (list != null && list.RawAdapter != null) {
				for (int i = 0; i < list.Count; i++)
					sb.Append (indent).Append ("  [").Append (i).Append ("] ").AppendLine (string.Join (" | ", Texts (list.RawAdapter.GetView (i, null, list))));
				return;
			}
			var g = v as ViewGroup;
			for (int i = 0; g != null && i < g.ChildCount; i++)
				Write (sb, g.GetChildAt (i), line == null ? indent : indent + "  ");
		}

		static string Describe (View v)
		{
			var id = IdName (v);
			var text = v as TextView;
			if (id == null && (text == null || text.Text.Length == 0))
				return null;
			var sb = new StringBuilder ((id ?? "-") + " " + v.GetType ().Name);
			var check = v as CompoundButton;
			if (check != null)
				sb.Append (check.Checked ? " [x]" : " [ ]");
			var web = v as Android.Webkit.WebView;
			if (web != null && web.Url != null)
				sb.Append (" <").Append (web.Url).Append ('>');
			if (text != null && text.Text.Length > 0)
				sb.Append (" \"").Append (text.Text).Append ('"');
			else if (text != null && !string.IsNullOrEmpty (text.Hint))
				sb.Append (" (hint \"").Append (text.Hint).Append ("\")");
			if (text != null && text.Error != null)
				sb.Append (" (error \"").Append (text.Error).Append ("\")");
			if (!v.Enabled)
				sb.Append (" (disabled)");
			return sb.ToString ();
		}

		static IEnumerable<string> Texts (View v)
		{
			if (v == null || v.Visibility != ViewStates.Visible)
				yield break;
			if (v is TextView && ((TextView) v).Text.Length > 0)
				yield return ((TextView) v).Text;
			var g = v as ViewGroup;
			for (int i = 0; g != null && i < g.ChildCount; i++)
				foreach (var t in Texts (g.GetChildAt (i)))
					yield return t;
		}
	}
}
