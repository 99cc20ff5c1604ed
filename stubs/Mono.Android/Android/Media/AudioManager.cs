// Stand-in for Android's android.media.AudioManager: audio focus passes from listener to listener;
// the one that loses it is told so.
using System;
using Android.Runtime;

namespace Android.Media
{
	[Register ("android/media/AudioManager", DoNotGenerateAcw = true)]
	public partial class AudioManager : Java.Lang.Object
	{
		static IOnAudioFocusChangeListener holder;

		internal AudioManager () { }
		protected AudioManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public AudioFocusRequest RequestAudioFocus (IOnAudioFocusChangeListener l, [GeneratedEnum] Stream streamType, [GeneratedEnum] AudioFocus durationHint)
		{
			var previous = holder;
			holder = l;
			if (previous != null && previous != l)
				previous.OnAudioFocusChange (durationHint == AudioFocus.Gain ? AudioFocus.Loss
					: durationHint == AudioFocus.GainTransientMayDuck ? AudioFocus.LossTransientCanDuck : AudioFocus.LossTransient);
			return AudioFocusRequest.Granted;
		}

		public AudioFocusRequest AbandonAudioFocus (IOnAudioFocusChangeListener l)
		{
			if (holder == l)
				holder = null;
			return AudioFocusRequest.Granted;
		}

		[Register ("android/media/AudioManager$OnAudioFocusChangeListener", "", "Android.Media.AudioManager/IOnAudioFocusChangeListenerInvoker")]
		public partial interface IOnAudioFocusChangeListener : IJavaObject
		{
			void OnAudioFocusChange ([GeneratedEnum] AudioFocus focusChange);
		}
	}

	public enum AudioFocus { None = 0, Gain = 1, GainTransient = 2, GainTransientMayDuck = 3, GainTransientExclusive = 4, Loss = -1, LossTransient = -2, LossTransientCanDuck = -3 }
	public enum AudioFocusRequest { Failed = 0, Granted = 1, Delayed = 2 }
	public enum Stream { VoiceCall = 0, System = 1, Ring = 2, Music = 3, Alarm = 4, Notification = 5 }
}
