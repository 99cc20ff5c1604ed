/*
 * Plays a notification alert for an incoming message as a sound, a vibration or both, according to
 * the user's warn setting. PlayMsgSysSound applies the checks and PlaySound dispatches to
 * StartBell and StartVibrate. The static lastPlaySysSoundTime is shared by every instance, so
 * alerts from all instances together are throttled to one per five seconds. Errors are reported
 * rather than thrown.
 */
using System;
using SELVADEX.BL;
using Android.Content;
using Android.OS;
using Android.Media;

namespace SELVADEX.APP
{
    public class SystemSoundUtil
    {
        /// <summary>
        /// MinValue lets the very first call pass the five-second check.
        /// </summary>
        public static DateTime lastPlaySysSoundTime = DateTime.MinValue;

        private readonly Context _context;
        public SystemSoundUtil(Context context)
        {
            _context = context;
        }

        public void PlayMsgSysSound()
        {
            try
            {
                var whichType = UserBL.GetInstance().GetWarnType();
                if (whichType == WarnType.None) return;
                if ((DateTime.Now - lastPlaySysSoundTime).TotalSeconds < 5) return;
                // No alert plays while the screen is on and the current PMActivity's GetPMSID
                // equals the operation ID from UnReadCountBL.
                if (PMActivity.Instance != null && PMActivity.Instance.GetPMSID() == UnReadCountBL.GetCurrOperationRelateID() && CommonUtils.IsScreenOn(_context)) return;

                PlaySound(whichType);
            }
            catch (Exception ex)
            {
                JG.AppCore.Util.ReportMsg("播放推送声音异常：" + ex.Message);
            }
        }

        private void PlaySound(WarnType wornType)
        {
            // The timestamp is set before playback, so the throttle window starts even if playing
            // then throws.
            lastPlaySysSoundTime = DateTime.Now;
            if (wornType == WarnType.NoticeBell)
                StartBell();
            else if (wornType == WarnType.NoticeVibrate)
                StartVibrate();
            else if (wornType == WarnType.NoticeBellAndVibrate)
            {
                StartBell();
                StartVibrate();
            }
            return;
        }

        void StartVibrate()
        {
            Vibrator vib = (Vibrator)_context.GetSystemService(Context.VibratorService);
            // Android reads this as alternating off/on durations in milliseconds: wait 800,
            // vibrate 150, pause 400, vibrate 130. The -1 repeat index plays the pattern once.
            var patten = new long[] { 800, 150, 400, 130 };
            vib.Vibrate(patten, -1); 
        } 

        void StartBell()
        {
            Android.Net.Uri notification = RingtoneManager.GetDefaultUri(RingtoneType.Notification);
            MediaPlayer mediaPlayer = new MediaPlayer();
            mediaPlayer.SetDataSource(_context, notification);
            mediaPlayer.SetAudioStreamType(Stream.Ring);
            mediaPlayer.Looping = false;
            // The player is released when playback completes; this handler holds the only
            // reference to it.
            mediaPlayer.Completion += (s, e) => mediaPlayer.Release();
            mediaPlayer.Prepare();
            mediaPlayer.Start();
        }
    }
}
