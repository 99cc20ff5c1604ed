// Stand-in for the support library's FragmentManager and FragmentTransaction: adds, replaces, shows and
// hides fragments in their container views; committed transactions run on the UI loop.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.Support.V4.App
{
	[Register ("android/support/v4/app/FragmentManager", DoNotGenerateAcw = true)]
	public abstract partial class FragmentManager : Java.Lang.Object
	{
		readonly List<Action> pending = new List<Action> ();
		readonly Stack<Action> backStack = new Stack<Action> ();
		readonly List<Fragment> added = new List<Fragment> ();
		readonly Android.App.Activity activity;

		protected FragmentManager (Android.App.Activity activity) { this.activity = activity; }

		public int BackStackEntryCount { get { return backStack.Count; } }

		public FragmentTransaction BeginTransaction () { return new FragmentTransaction (this); }

		public bool ExecutePendingTransactions ()
		{
			var run = pending.ToList ();
			pending.Clear ();
			foreach (var a in run)
				a ();
			return run.Count > 0;
		}

		public bool PopBackStackImmediate ()
		{
			ExecutePendingTransactions ();
			if (backStack.Count == 0)
				return false;
			backStack.Pop () ();
			return true;
		}

		internal void Commit (List<Action> ops, List<Action> undo, bool toBackStack)
		{
			pending.Add (() => { foreach (var op in ops) op (); });
			if (toBackStack)
				backStack.Push (() => { foreach (var op in undo) op (); });
			new Handler ().Post (() => ExecutePendingTransactions ());
		}

		internal void Add (int containerViewId, Fragment fragment, string tag)
		{
			var container = activity.FindViewById<ViewGroup> (containerViewId);
			fragment.Tag = tag;
			added.Add (fragment);
			var view = fragment.PerformAttach (activity, container);
			if (view != null && container != null)
				container.AddView (view);
		}

		internal void Remove (Fragment fragment)
		{
			if (!added.Remove (fragment))
				return;
			if (fragment.View != null && fragment.View.Parent is ViewGroup)
				((ViewGroup) fragment.View.Parent).RemoveView (fragment.View);
			fragment.PerformRemove ();
		}

		internal void SetHidden (Fragment fragment, bool hidden)
		{
			fragment.IsHidden = hidden;
			if (fragment.View != null)
				fragment.View.Visibility = hidden ? ViewStates.Gone : ViewStates.Visible;
			fragment.OnHiddenChanged (hidden);
		}

		internal IEnumerable<Fragment> In (int containerViewId)
		{
			var container = activity.FindViewById (containerViewId);
			return added.Where (f => f.View != null && f.View.Parent == container).ToList ();
		}

		internal sealed class Impl : FragmentManager
		{
			public Impl (Android.App.Activity activity) : base (activity) { }
		}
	}

	[Register ("android/support/v4/app/FragmentTransaction", DoNotGenerateAcw = true)]
	public partial class FragmentTransaction : Java.Lang.Object
	{
		readonly FragmentManager manager;
		readonly List<Action> ops = new List<Action> ();
		readonly List<Action> undo = new List<Action> ();
		bool toBackStack;

		internal FragmentTransaction (FragmentManager manager) { this.manager = manager; }

		public FragmentTransaction Add (int containerViewId, Fragment fragment) { return Add (containerViewId, fragment, null); }
		public FragmentTransaction Add (int containerViewId, Fragment fragment, string tag)
		{
			ops.Add (() => manager.Add (containerViewId, fragment, tag));
			undo.Insert (0, () => manager.Remove (fragment));
			return this;
		}

		public FragmentTransaction Replace (int containerViewId, Fragment fragment) { return Replace (containerViewId, fragment, null); }
		public FragmentTransaction Replace (int containerViewId, Fragment fragment, string tag)
		{
			List<Fragment> old = null;
			ops.Add (() => { old = manager.In (containerViewId).ToList (); foreach (var f in old) manager.Remove (f); manager.Add (containerViewId, fragment, tag); });
			undo.Insert (0, () => { manager.Remove (fragment); foreach (var f in old) manager.Add (containerViewId, f, f.Tag); });
			return this;
		}

		public FragmentTransaction Remove (Fragment fragment) { ops.Add (() => manager.Remove (fragment)); return this; }
		public FragmentTransaction Show (Fragment fragment) { ops.Add (() => manager.SetHidden (fragment, false)); undo.Insert (0, () => manager.SetHidden (fragment, true)); return this; }
		public FragmentTransaction Hide (Fragment fragment) { ops.Add (() => manager.SetHidden (fragment, true)); undo.Insert (0, () => manager.SetHidden (fragment, false)); return this; }
		public FragmentTransaction AddToBackStack (string name) { toBackStack = true; return this; }
		public int Commit () { manager.Commit (ops, undo, toBackStack); return 0; }
	}
}
