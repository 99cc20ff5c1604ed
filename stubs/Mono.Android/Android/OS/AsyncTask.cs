// Stand-in for Android's android.os.AsyncTask: OnPreExecute on the caller, the work on a pool thread,
// then OnPostExecute (or OnCancelled) on the UI loop.
using System;
using System.Linq;
using Android.Runtime;

namespace Android.OS
{
	[Register ("android/os/AsyncTask", DoNotGenerateAcw = true)]
	public abstract partial class AsyncTask : Java.Lang.Object
	{
		protected AsyncTask () { }

		public bool IsCancelled { get; private set; }

		public bool Cancel (bool mayInterruptIfRunning) { IsCancelled = true; return true; }

		protected abstract Java.Lang.Object DoInBackground (params Java.Lang.Object [] native_parms);
		protected virtual void OnPreExecute () { }
		protected virtual void OnPostExecute (Java.Lang.Object result) { }
		protected virtual void OnCancelled () { }

		public AsyncTask Execute (params Java.Lang.Object [] @params) { Start (@params); return this; }

		internal virtual void Start (Java.Lang.Object [] @params) { Run (() => DoInBackground (@params), OnPostExecute); }

		internal void Run<T> (Func<T> work, Action<T> post)
		{
			OnPreExecute ();
			var handler = new Handler (Looper.MainLooper);
			// the UI counts the task as running work until its result is posted back
			Looper.MainLooper.OperationStarted ();
			System.Threading.Tasks.Task.Run (() => {
				try {
					var result = work ();
					handler.Post (() => { if (IsCancelled) OnCancelled (); else post (result); });
				} catch (System.Exception e) {
					// as on Android, an error of the background work brings the app down, on its UI loop
					var error = System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e);
					handler.Post (error.Throw);
				} finally {
					Looper.MainLooper.OperationCompleted ();
				}
			});
		}
	}

	[Register ("android/os/AsyncTask", DoNotGenerateAcw = true)]
	public abstract partial class AsyncTask<TParams, TProgress, TResult> : AsyncTask
	{
		protected AsyncTask () { }

		protected abstract TResult RunInBackground (params TParams [] @params);
		protected virtual void OnPostExecute (TResult result) { }

		public AsyncTask<TParams, TProgress, TResult> Execute (params TParams [] @params)
		{
			Run (() => RunInBackground (@params), OnPostExecute);
			return this;
		}

		/// <summary>Java arguments handed to the typed task: a Java string becomes a string parameter.</summary>
		internal override void Start (Java.Lang.Object [] @params) { Execute (Typed (@params)); }

		static TParams [] Typed (Java.Lang.Object [] @params)
		{
			return @params.Select (p => typeof (TParams) == typeof (string) ? (TParams) (object) p.ToString () : (TParams) (object) p).ToArray ();
		}

		protected sealed override Java.Lang.Object DoInBackground (params Java.Lang.Object [] native_parms) { return RunInBackground (Typed (native_parms)) as Java.Lang.Object; }
	}
}
