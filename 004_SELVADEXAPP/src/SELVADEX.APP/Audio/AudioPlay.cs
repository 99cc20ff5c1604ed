/*
 * Plays recorded audio files through one shared MediaPlayer held by a process-wide singleton, and
 * swaps ImageView drawables between a running animation and a stop image. Callers first call
 * Instance to set the context, target view, drawable ids and checkPlay, and then call PlayRecFile,
 * which reads those fields. Each play requests transient audio focus. Focus callbacks stop, duck
 * or restart the player. When a file ends, Player_Completion notifies the registered listener, and
 * StopPlayRecFile releases the player, abandons focus and restores the views. Every view change is
 * posted through the stored context cast to an Activity.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Media;
using System;
using System.IO;

using Android.Views.Animations;
using Android.Runtime;
using Android.Content.Res;
using Android.Util;
using Android.Graphics.Drawables;


namespace SELVADEX.APP
{
    public class AudioPlay : Java.Lang.Object, AudioManager.IOnAudioFocusChangeListener
    {
        /// <summary>
        /// The one shared instance. Instance creates it under lockObject with a second null check;
        /// SetMediaPlayCompetionListener may also create it, without an audio manager.
        /// </summary>
        private volatile static AudioPlay _defaultInstance = null;
        static readonly object lockObject = new object();
        private const string Tag = "AudioPlay";

        private MediaPlayer mPlayer;
        public Context _context;
        /// <summary>
        /// Path of the file MplayerStart last started. It starts empty rather than null, so the
        /// Equals checks in Instance and PlayRecFile can run before anything has played.
        /// </summary>
        public string nowPlayFileName = string.Empty;
        public ImageView lastPlayImageView;            // 最后一次播放的Image
        public ImageView nowPlayImageView;            // 当前播放的Image
        public int animDrawable;        // 播放录音的过程中播放动画的资源Id
        public int stopDrawable;        // 停止录音播放过程中显示的资源Id
        public int lastStopDrawable;    // 最后一次播放文件的显示资源Id
        public bool checkPlay;          //是否检查播放 （播放路径一样 且 状态是开始）

        private AudioManager audioManager;              // 音频管理器

        /// <summary>
        /// Lazily creates the player on first access. The static IsPlaying and the internal methods
        /// read mPlayer directly, so they never create one through this property.
        /// </summary>
        public MediaPlayer Player
        {
            get
            {
                if (mPlayer == null)
                {
                    mPlayer = new MediaPlayer();
                }
                return mPlayer;
            }
        }

        //判断播放状态 
        public static bool IsPlaying()
        {
            // Reports false when there is no instance or no player, without creating either.
            if (null == _defaultInstance || _defaultInstance.mPlayer == null)
            {
                return false;
            }
            return _defaultInstance.mPlayer.IsPlaying;
        }

        /// <summary>
        /// On first use, creates the singleton and fetches the AudioManager from the given context.
        /// Later calls reuse the instance and only update its fields.
        /// </summary>
        public static AudioPlay Instance(Context context, ImageView playImageView, int animDrawable, int stopDrawable, bool checkPlay, string fileName)
        {

            if (_defaultInstance == null)
            {
                lock (lockObject)
                {
                    if (_defaultInstance == null)
                    {
                        _defaultInstance = new AudioPlay();
                        _defaultInstance.audioManager = (AudioManager)context.GetSystemService(Context.AudioService);
                    }
                }
            }

            // Fills in the audio manager when the instance was first created by
            // SetMediaPlayCompetionListener, which does not set it.
            if (null == _defaultInstance.audioManager)
            {
                _defaultInstance.audioManager = (AudioManager)context.GetSystemService(Context.AudioService);
            }
            // With checkPlay false, the fields are always updated. With checkPlay true, they
            // change only when fileName is the file now playing. Example: "a" is playing and
            // Instance is called for "b" with checkPlay true; the view and drawables stay those of
            // "a".
            if (!checkPlay || (checkPlay && _defaultInstance.mPlayer != null && _defaultInstance.mPlayer.IsPlaying && _defaultInstance.nowPlayFileName.Equals(fileName)))
            {
                if (context != null)
                {
                    _defaultInstance._context = context;
                }
                if (playImageView != null)
                {
                    _defaultInstance.nowPlayImageView = playImageView;
                }
                // Zero or negative ids keep the previous value, and so do null context and null
                // view, so a partial call does not erase earlier settings.
                if (animDrawable > 0)
                {
                    _defaultInstance.animDrawable = animDrawable;
                }
                if (stopDrawable > 0)
                {
                    _defaultInstance.stopDrawable = stopDrawable;
                }
            }
            // Stored on every call, even when the fields above were left unchanged; PlayRecFile
            // branches on it.
            _defaultInstance.checkPlay = checkPlay;

            return _defaultInstance;
        }

        /**
	     * Android中当前进程对AudioFocus争夺规则： 
	     * 1.当没有进程拥有AudioFocus时，一个进程可以取得AudioFocus。 
	     * 2.当一个进程已拥有AudioFocus时，一个新进程如果取得了AudioFocus，那么前一进程的AudioFocus会被废除，
	     * 前一进程会收到onAudioFocusChange()通知进程失去焦点，且新进程的群取得AudioFocus。
	     * 3.新进程取得AudioFocus，前一进程的AudioFocus被废除，AudioFocus监听器的OnAudioFocusChangeListener()的回调方法被调用，
	     * 前一进程会收到失去AudioFocus的通知，捕获该通知并在回调函数中进行相应的处理即可实现进程音频的正常使用。
	     */
        public void OnAudioFocusChange(AudioFocus focusChange)
        {
            // Reacts to focus changes granted by the GainTransient request in PlayRecFile.
            switch (focusChange)
            {
                case AudioFocus.Loss:   // 失去AudioFocus
                    // A permanent loss fully releases the player; StopPlayRecFile also abandons
                    // focus and restores the view.
                    StopPlayRecFile();
                    Log.Debug(Tag, "失去焦点");
                    break;
                case AudioFocus.LossTransient:  // 暂时失去AudioFocus，但是很快会重新获得
                    // A transient loss is ignored, so playback keeps going at its current volume.
                    break;
                case AudioFocus.LossTransientCanDuck: // 暂时失去AudioFocus，但是允许持续播放音频，不过音量要降低
                    Log.Debug(Tag, "失去焦点，小声播放");
                    // Ducks to 10% volume, but only while something is playing.
                    if (null != mPlayer && mPlayer.IsPlaying)
                        mPlayer.SetVolume(0.1f, 0.1f);
                    break;
                case AudioFocus.Gain:   // 获取到AudioFocus
                    // Only a player that exists and is stopped gets restarted and set back to full
                    // volume. A ducked player that is still playing is left at its current volume.
                    if (null != mPlayer && !mPlayer.IsPlaying)
                    {
                        mPlayer.Start();
                        mPlayer.SetVolume(1.0f, 1.0f);
                    }
                    Log.Debug(Tag, "获得焦点");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Stores the completion callback on the singleton, creating the singleton if needed; the
        /// audio manager is left for Instance to fetch.
        /// </summary>
        public static void SetMediaPlayCompetionListener(MediaPlayCompetionListener listener)
        {
            if (_defaultInstance == null)
            {
                _defaultInstance = new AudioPlay();
            }
            _defaultInstance.listener = listener;
        }

        /// <summary>
        /// Called from Player_Completion before the finished player is released.
        /// </summary>
        public interface MediaPlayCompetionListener
        {
            void OnMediaPlayComplete();
        }
        /**
         * 在播放过程中动态切换模式
         */
        public static void SetAudioStreamType(Android.Media.Stream streamtype)
        {
            // Does nothing without a player. While playing, it pauses, switches the stream and
            // starts again, so playback moves to the new stream at its current position.
            if (null != _defaultInstance && null != _defaultInstance.mPlayer)
            {
                if (_defaultInstance.mPlayer.IsPlaying)
                {
                    _defaultInstance.mPlayer.Pause();
                    _defaultInstance.mPlayer.SetAudioStreamType(streamtype);
                    _defaultInstance.mPlayer.Start();
                }
                else
                {
                    _defaultInstance.mPlayer.SetAudioStreamType(streamtype);
                }
            }
        }

        /// <summary>
        /// Set only through SetMediaPlayCompetionListener.
        /// </summary>
        private MediaPlayCompetionListener listener;

        /// <summary>
        /// Requires an earlier Instance call, because focus is requested through the singleton's
        /// audio manager. A null or empty name returns before focus is requested.
        /// </summary>
        public void PlayRecFile(string filename)
        {
            if (string.IsNullOrEmpty(filename))
            {
                return;
            }
            // The focus result is only logged; playback goes ahead whether or not focus was
            // granted.
            AudioFocusRequest result = _defaultInstance.audioManager.RequestAudioFocus(_defaultInstance, Android.Media.Stream.Music, Android.Media.AudioFocus.GainTransient);
            Log.Debug(Tag, "请求音频焦点result:" + result);
            // In check mode nothing new is started. If the same file is still playing, the playing
            // animation is moved onto the current view, and that view becomes the previous one.
            if (checkPlay)
            {
                if (mPlayer != null && mPlayer.IsPlaying && nowPlayFileName.Equals(filename))
                {
                    StartUIValue();
                    lastPlayImageView = nowPlayImageView;
                    lastStopDrawable = stopDrawable;
                    nowPlayFileName = filename;
                }
            }
            else
            {
                //add 如果是播放其他文件 则先释放播放器 再使用播放器播放
                if (mPlayer == null)
                {
                    mPlayer = new MediaPlayer();
                }
                // Tapping the view that started the current file toggles playback off. Tapping a
                // different view switches files. Example: view A plays "a"; tapping A again stops
                // it; tapping B instead releases the player and starts "b", and StartUIValue puts
                // A's stop image back.
                if (mPlayer.IsPlaying)
                {
                    //如果播放的还是的当前文件 则停止
                    if (lastPlayImageView != null && nowPlayImageView != null && lastPlayImageView == nowPlayImageView)
                    {
                        StopPlayRecFile();
                    }
                    else if (lastPlayImageView != null && nowPlayImageView != null && lastPlayImageView != nowPlayImageView)
                    {
                        //停止当前播放器
                        mPlayer.Stop();
                        mPlayer.Release();
                        mPlayer.Dispose();
                        mPlayer = null;
                        mPlayer = new MediaPlayer();

                        MplayerStart(filename);

                        return;

                    }
                    else
                    {
                        // Reached when one of the two views is null; playback is stopped rather
                        // than switched.
                        StopPlayRecFile();
                    }
                }
                else
                {
                    // Nothing is playing, for example after a stop left mPlayer null and it was
                    // recreated above, so the file starts directly.
                    MplayerStart(filename);
                }
            }
        }

        /// <summary>
        /// Missing files are skipped without touching state or views. Prepare runs synchronously
        /// before Start. Completion is attached first so the end of the file reaches
        /// Player_Completion.
        /// </summary>
        private void MplayerStart(string filename)
        {
            //播放
            if (File.Exists(filename))
            {
                mPlayer.Completion += Player_Completion;
                mPlayer.SetDataSource(filename);
                mPlayer.Prepare();
                mPlayer.Start();
                StartUIValue();

                // Captures the current view and its stop drawable, because a later Instance call
                // may overwrite stopDrawable with another view's id before this view needs
                // restoring.
                lastPlayImageView = nowPlayImageView;
                lastStopDrawable = stopDrawable;
                nowPlayFileName = filename;
            }
        }

        /// <summary>
        /// Runs when the file ends: it notifies the listener, then releases the player and restores
        /// the view. Exceptions from either step are discarded.
        /// </summary>
        private void Player_Completion(object sender, EventArgs e)
        {
            try
            {
                if (mPlayer != null && _defaultInstance != null)
                {
                    _defaultInstance.listener.OnMediaPlayComplete();
                }
                StopPlayRecFile();
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// 停止播放
        /// </summary>
        public static void StopPlay()
        {
            if (_defaultInstance != null)
            {
                _defaultInstance.StopPlayRecFile();
            }
        }
        /// <summary>
        /// Tears down in this order: stop if playing, detach the completion handler, release,
        /// dispose and null the player, then restore the views. Focus is abandoned even when there
        /// was no player. Any exception ends the method silently.
        /// </summary>
        public void StopPlayRecFile()
        {
            try
            {
                if (null != mPlayer)
                {
                    if (mPlayer.IsPlaying)
                    {
                        mPlayer.Stop();
                    }
                    mPlayer.Completion -= Player_Completion;
                    mPlayer.Release();
                    mPlayer.Dispose();
                    mPlayer = null;
                    ResetUIValue();
                }

                if (null != audioManager)
                {
                    // In the singleton, this.audioManager and _defaultInstance.audioManager are
                    // the same field, so the null check above covers this call.
                    AudioFocusRequest result = _defaultInstance.audioManager.AbandonAudioFocus(this);
                    Log.Debug(Tag, "放弃音频焦点result:" + result);
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Updates the UI through RunOnUiThread so it can be called from any thread. If _context is
        /// not an Activity, the cast throws, the outer catch ends the method, and no view changes.
        /// </summary>
        private void StartUIValue()
        {
            try
            {
                if (nowPlayImageView != null && animDrawable > 0)
                {
                    Android.App.Activity activity = (Android.App.Activity)_context;

                    Action start = () =>
                    {
                        try
                        {
                            nowPlayImageView.SetImageResource(animDrawable);
                            // The cast assumes animDrawable is an animation resource. If it is
                            // not, the image is still set but the exception stops the animation
                            // from starting.
                            AnimationDrawable aniDrawablePlay = (AnimationDrawable)nowPlayImageView.Drawable;
                            aniDrawablePlay.Start();
                        }
                        catch (Exception e)
                        {
                        }
                    };
                    activity.RunOnUiThread(start);
                }
                // When playback moves to a new view, the previous view gets back the stop image
                // captured when it started.
                if (lastPlayImageView != null && lastPlayImageView != nowPlayImageView && lastStopDrawable > 0)
                {
                    Android.App.Activity activity = (Android.App.Activity)_context;

                    Action next = () =>
                    {
                        try
                        {
                            lastPlayImageView.SetImageResource(lastStopDrawable);
                        }
                        catch (Exception e)
                        {
                        }
                    };
                    activity.RunOnUiThread(next);
                }
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// Reverses StartUIValue: the current view shows stopDrawable and its animation is stopped,
        /// and a different previous view gets back its own stop image.
        /// </summary>
        private void ResetUIValue()
        {
            try
            {
                if (nowPlayImageView != null && stopDrawable > 0)
                {
                    Android.App.Activity activity = (Android.App.Activity)_context;

                    Action start = () =>
                    {
                        try
                        {
                            nowPlayImageView.SetImageResource(stopDrawable);
                            AnimationDrawable aniDrawablePlay = (AnimationDrawable)nowPlayImageView.Drawable;
                            aniDrawablePlay.Stop();
                        }
                        catch (Exception e)
                        {
                        }
                    };
                    activity.RunOnUiThread(start);

                }
                if (lastPlayImageView != null && lastPlayImageView != nowPlayImageView && lastStopDrawable > 0)
                {
                    Android.App.Activity activity = (Android.App.Activity)_context;

                    Action next = () =>
                    {
                        try
                        {
                            lastPlayImageView.SetImageResource(lastStopDrawable);
                        }
                        catch (Exception e)
                        {
                        }
                    };
                    activity.RunOnUiThread(next);
                }
                // Clears both views, so the next started file has no previous view to restore.
                nowPlayImageView = null;
                lastPlayImageView = null;
            }
            catch (Exception e)
            {

            }
        }
    }
}
