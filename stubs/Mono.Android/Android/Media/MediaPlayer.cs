// Stand-in for Android's android.media.MediaPlayer: keeps its source and state; the phone has no
// speaker, so a started clip ends at once and Completion is raised on the UI loop.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.Media
{
	[Register ("android/media/MediaPlayer", DoNotGenerateAcw = true)]
	public partial class MediaPlayer : Java.Lang.Object
	{
		string source;
		bool prepared;

		public MediaPlayer () { }

		public event EventHandler Completion;

		public bool IsPlaying { get; private set; }
		public bool Looping { get; set; }
		public Stream StreamType { get; private set; } = Stream.Music;
		public float LeftVolume { get; private set; } = 1;
		public float RightVolume { get; private set; } = 1;

		public void SetDataSource (string path)
		{
			if (!path.Contains ("://") && !System.IO.File.Exists (path))
				throw new Java.IO.IOException ("setDataSource failed: " + path);
			source = path;
		}

		public void SetDataSource (Context context, Android.Net.Uri uri) { source = uri.ToString (); }
		public void SetAudioStreamType ([GeneratedEnum] Stream streamtype) { StreamType = streamtype; }
		public void SetVolume (float leftVolume, float rightVolume) { LeftVolume = leftVolume; RightVolume = rightVolume; }

		public void Prepare ()
		{
			if (source == null)
				throw new Java.Lang.IllegalStateException ("prepare called with no data source");
			prepared = true;
		}

		public void Start ()
		{
			if (!prepared)
				throw new Java.Lang.IllegalStateException ("start called in an unprepared state");
			IsPlaying = true;
			Console.Error.WriteLine ("[MediaPlayer] play {0}", source);
			if (!Looping)
				new Android.OS.Handler ().Post (() => {
					if (!IsPlaying)
						return;
					IsPlaying = false;
					if (Completion != null)
						Completion (this, EventArgs.Empty);
				});
		}

		public void Pause () { IsPlaying = false; }
		public void Stop () { IsPlaying = false; prepared = false; }
		public void Release () { IsPlaying = false; prepared = false; source = null; }
	}
}
