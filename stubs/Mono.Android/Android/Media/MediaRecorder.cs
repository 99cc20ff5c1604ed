// Stand-in for Android's android.media.MediaRecorder: keeps its settings; the phone has no microphone
// or camera to record from, so a recording is an empty file at the output path.
using System;
using Android.Runtime;

namespace Android.Media
{
	[Register ("android/media/MediaRecorder", DoNotGenerateAcw = true)]
	public partial class MediaRecorder : Java.Lang.Object
	{
		string output;
		bool prepared, recording;

		public MediaRecorder () { }

		public AudioSource AudioSource { get; private set; }
		public VideoSource VideoSource { get; private set; }
		public OutputFormat OutputFormat { get; private set; }
		public AudioEncoder AudioEncoder { get; private set; }
		public VideoEncoder VideoEncoder { get; private set; }
		public int OrientationHint { get; private set; }
		public int MaxDuration { get; private set; }
		public int VideoFrameRate { get; private set; }
		public int VideoWidth { get; private set; }
		public int VideoHeight { get; private set; }
		public Android.Hardware.Camera Camera { get; private set; }
		public Android.Views.Surface PreviewDisplay { get; private set; }

		public void SetAudioSource ([GeneratedEnum] AudioSource audioSource) { AudioSource = audioSource; }
		public void SetVideoSource ([GeneratedEnum] VideoSource videoSource) { VideoSource = videoSource; }
		public void SetOutputFormat ([GeneratedEnum] OutputFormat outputFormat) { OutputFormat = outputFormat; }
		public void SetAudioEncoder ([GeneratedEnum] AudioEncoder audioEncoder) { AudioEncoder = audioEncoder; }
		public void SetVideoEncoder ([GeneratedEnum] VideoEncoder videoEncoder) { VideoEncoder = videoEncoder; }
		public void SetOrientationHint (int degrees) { OrientationHint = degrees; }
		public void SetMaxDuration (int maxDurationMs) { MaxDuration = maxDurationMs; }
		public void SetVideoFrameRate (int rate) { VideoFrameRate = rate; }
		public void SetVideoSize (int width, int height) { VideoWidth = width; VideoHeight = height; }
		public void SetCamera (Android.Hardware.Camera c) { Camera = c; }
		public void SetOutputFile (string path) { output = path; }
		public void SetPreviewDisplay (Android.Views.Surface sv) { PreviewDisplay = sv; }

		public void Prepare ()
		{
			if (output == null)
				throw new Java.Lang.IllegalStateException ("No output file specified");
			prepared = true;
		}

		public void Start ()
		{
			if (!prepared)
				throw new Java.Lang.IllegalStateException ("start called in an invalid state");
			System.IO.File.WriteAllBytes (output, new byte [0]);
			recording = true;
		}

		public void Stop ()
		{
			if (!recording)
				throw new Java.Lang.IllegalStateException ("stop called in an invalid state");
			recording = false;
			prepared = false;
		}

		public void Reset () { recording = prepared = false; output = null; }
		public void Release () { Reset (); Camera = null; }
	}

	public enum AudioSource { Default = 0, Mic = 1, Camcorder = 5 }
	public enum VideoSource { Default = 0, Camera = 1 }
	public enum OutputFormat { Default = 0, ThreeGpp = 1, Mpeg4 = 2, AacAdts = 6 }
	public enum AudioEncoder { Default = 0, AmrNb = 1, Aac = 3 }
	public enum VideoEncoder { Default = 0, H263 = 1, H264 = 2, Mpeg4Sp = 3 }
}
