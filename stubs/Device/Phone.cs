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

		/// <summary>Taps the view (with inRow, the one in that row of a list); one that takes no taps itself passes the tap to the
		/// view around it, as on Android, and one in a list's row at last to its row.</summary>
		public void Tap (string id, int inRow = -1)
		{
			Do (() => {
				AdapterView list;
				int row;
				var v = Find (id, out list, out row, inRow);
				while (v != null && !(v is AdapterView) && !v.PerformClick ())
					v = v.Parent as View;
				if ((v == null || v is AdapterView) && list != null)
					TapRow (list, row);
			});
		}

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
				TapRow (list, n);
			});
		}

		/// <summary>A row that takes its own taps (a header or footer with a click handler), as on Android, gets the tap; else the list's item click runs.</summary>
		static void TapRow (AdapterView list, int n)
		{
			var adapter = list.RawAdapter;
			var row = Row (list, n);
			if (!row.PerformClick ())
				list.PerformItemClick (row, n, adapter.GetItemId (n));
		}

		/// <summary>Swipes the pager at or inside the view: left shows the next page, right the one before.</summary>
		public void Swipe (string id, bool left)
		{
			Do (() => {
				var pager = Shown (Find (id)).OfType<Android.Support.V4.View.ViewPager> ().FirstOrDefault () ?? throw new InvalidOperationException ("no pages to swipe at " + id);
				pager.SetCurrentItem (pager.CurrentItem + (left ? 1 : -1), true);
			});
		}

		/// <summary>Pulls the list (or view) down with a finger: from its top, down by 300 pixels.</summary>
		public void Pull (string id)
		{
			Do (() => {
				var v = Find (id);
				foreach (var action in new [] { MotionEventActions.Down, MotionEventActions.Move, MotionEventActions.Up })
					v.DispatchTouchEvent (new MotionEvent (action, 0, action == MotionEventActions.Down ? 0 : 300));
			});
		}

		/// <summary>Holds a finger on the view for ms, then lifts it; a view that takes no touches, held 500 ms or more, is
		/// long-pressed as on Android (its long-click listener, else its list row's item long click).</summary>
		public void Hold (string id, int ms)
		{
			View v = null;
			AdapterView list = null;
			int row = -1;
			bool touched = false;
			Exception error = null;
			new Handler ().Post (() => {
				try { touched = (v = Find (id, out list, out row)).DispatchTouchEvent (new MotionEvent (MotionEventActions.Down, 0, 0)); } catch (Exception e) { error = e; }
			});
			Looper.MainLooper.Pump (Now + Math.Max (ms, 1), () => error != null);
			if (error != null)
				throw error;
			Do (() => {
				bool pressed = !touched && ms >= 500 && (v.PerformLongClick () || (list != null && list.PerformItemLongClick (Row (list, row), row, list.RawAdapter.GetItemId (row))));
				v.DispatchTouchEvent (new MotionEvent (pressed ? MotionEventActions.Cancel : MotionEventActions.Up, 0, 0));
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
				var dialog = Dialogs ().LastOrDefault ();
				var key = new KeyEvent (KeyEventActions.Down, Keycode.Back);
				var child = Activity is ActivityGroup ? ((ActivityGroup) Activity).CurrentActivity : null;
				if (dialog != null)
					dialog.OnBackPressed ();
				else if (child != null && child.OnKeyDown (Keycode.Back, key)) {
					if (key.IsTracking)
						child.OnBackPressed ();
				} else if (Activity != null && Activity.OnKeyDown (Keycode.Back, key) && key.IsTracking)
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
			// The settled screen is laid out, as Android draws it: its lists make the rows they show.
			Screen ();
		}

		/// <summary>Takes the phone on or off its network (the app hears of it through its broadcast).</summary>
		public void Net (bool on)
		{
			Do (() => Android.Net.ConnectivityManager.SetConnected (on));
		}

		/// <summary>Leaves the phone alone for ms at once: the timers and alarms falling due in that time go off, then as Wait.</summary>
		public void Sleep (int ms)
		{
			Do (() => Looper.MainLooper.Advance (ms));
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

		/// <summary>The view with the id name (or, failing that, the shown text, or else the type of a view without an id) on the
		/// top dialog or activity; else the first in a list's rows (a button in a row).</summary>
		public View Find (string id)
		{
			AdapterView list;
			int row;
			return Find (id, out list, out row);
		}

		View Find (string id, out AdapterView list, out int row, int inRow = -1)
		{
			foreach (var root in Roots ()) {
				var shown = Shown (root).ToList ();
				var v = inRow < 0 ? Match (shown, id) : null;
				foreach (var l in shown.OfType<AdapterView> ().Where (x => x.RawAdapter != null))
					for (int i = Math.Max (inRow, 0); v == null && i < l.Count && (inRow < 0 || i == inRow); i++)
						if ((v = Match (Shown (Row (l, i)), id)) != null) {
							list = l;
							row = i;
							return v;
						}
				if (v != null) {
					list = null;
					row = -1;
					return v;
				}
			}
			throw new InvalidOperationException ("no view " + id + " on the screen");
		}

		static View Match (IEnumerable<View> views, string id)
		{
			var list = views.ToList ();
			return list.FirstOrDefault (x => IdName (x) == id) ?? list.FirstOrDefault (x => x is TextView && ((TextView) x).Text == id)
				?? list.FirstOrDefault (x => x.Id == -1 && x.GetType ().Name == id);
		}

		/// <summary>The dialogs over the top activity (or its section): an activity started over another hides the other's.</summary>
		List<Dialog> Dialogs ()
		{
			return ActivityThread.Dialogs.Where (d => d.Context == Activity || (d.Context is Activity && ((Activity) d.Context).Parent == Activity)).ToList ();
		}

		IEnumerable<View> Roots ()
		{
			var dialog = Dialogs ().LastOrDefault ();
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
			foreach (var d in Dialogs ()) {
				sb.AppendLine ("-- dialog" + (d.Title == null ? "" : " \"" + d.Title + "\""));
				Write (sb, d.Window.DecorView, "  ");
			}
			lock (ActivityThread.Toasts)
				foreach (var t in ActivityThread.Toasts)
					sb.AppendLine ("-- toast \"" + t + "\"");
			lock (NotificationManager.Posted)
				foreach (var n in NotificationManager.Posted.Values)
					sb.AppendLine ("-- notification \"" + n.Title + ": " + n.Text + "\"");
			return sb.ToString ();
		}

		static readonly System.Runtime.CompilerServices.ConditionalWeakTable<AdapterView, Dictionary<int, View>> rows = new System.Runtime.CompilerServices.ConditionalWeakTable<AdapterView, Dictionary<int, View>> ();

		/// <summary>The list's row, made from the view shown before at its place (convertView), as a list recycles its rows
		/// on Android; an expandable list's rows are made afresh, as its group and child rows differ.</summary>
		static View Row (AdapterView list, int i)
		{
			var kept = rows.GetOrCreateValue (list);
			View old;
			kept.TryGetValue (i, out old);
			return kept [i] = list.RawAdapter.GetView (i, list is ExpandableListView ? null : old, list);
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
					sb.Append (indent).Append ("  [").Append (i).Append ("] ").AppendLine (string.Join (" | ", Texts (Row (list, i))));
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
