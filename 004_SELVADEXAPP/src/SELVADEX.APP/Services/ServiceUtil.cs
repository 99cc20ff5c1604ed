/*
 * Schedules and stops background services. One method registers a wake-up alarm that fires
 * PushScheduleService every five minutes, and another cancels that alarm. The remaining methods
 * start or stop the services directly, and stop a service only when a name check reports it
 * running. StartPushScheduleTask stops both services before scheduling.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    public class ServiceUtil
    {
        public static void StartPushScheduleTask(Context context)
        {
            ServiceUtil.StopPushScheduleService(context);
            ServiceUtil.StopBDLoactionScheduleService(context);
            Intent intent = new Intent(context, typeof(PushScheduleService));
            intent.SetAction("repeating");
            // The service class, the "repeating" action and request code 0 identify this alarm.
            // StopPushScheduleTask must build the same intent for Cancel to match it.
            PendingIntent pendingIntent = PendingIntent.GetService(context, 0, intent,(PendingIntentFlags) 0);
            AlarmManager alarmManager = (AlarmManager)context.GetSystemService("alarm");
            // 300000 ms is five minutes, passed as both the first trigger time and the repeat
            // interval. Scheduling again with the same PendingIntent replaces the earlier alarm
            // instead of adding another.
            long intervalMillis = 300000L;
            alarmManager.SetRepeating(AlarmType.RtcWakeup, intervalMillis, intervalMillis, pendingIntent);
        }

        public static void StopPushScheduleTask(Context context)
        {
            Intent intent = new Intent(context, typeof(PushScheduleService));
            intent.SetAction("repeating");
            PendingIntent pendingIntent = PendingIntent.GetService(context, 0, intent, (PendingIntentFlags)PendingIntentFlags.UpdateCurrent);
            AlarmManager alarmManager = (AlarmManager)context.GetSystemService("alarm");
            alarmManager.Cancel(pendingIntent);
        }

        public static void StopPushScheduleService(Context context)
        {
            // The service is stopped only when a lookup by this service-name string reports it
            // running.
            if (CommonUtils.IsServiceRunning(context, "BaseApp.Droid.PushScheduleService"))
            {
                Intent intent = new Intent(context, typeof(PushScheduleService));
                context.StopService(intent);
            }
        }
        public static void StartBDLoactionService(Context cotnext)
        {
            Intent intent = new Intent(cotnext, typeof(BDLocationService));
            cotnext.StartService(intent);
        }
        public static void StopBDLoactionScheduleService(Context context)
        {
            if (CommonUtils.IsServiceRunning(context, "BaseApp.Droid.BDLocationService"))
            {
                Intent intent = new Intent(context, typeof(BDLocationService));
                context.StopService(intent);
            }
        }
    }
}
