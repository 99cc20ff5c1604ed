/*
 * A process-wide singleton that relays activity notifications. ActiveEvent and
 * ActiveChangeTabEvent each raise their own event with the given activity as Sender and Key left
 * unset. When no handler is subscribed, nothing is raised.
 */
using System;

using Android.App;
using Android.Content;
using Android.Webkit;
using Android.Graphics;

namespace SELVADEX.APP
{
    public class AppSinleEventArgs : EventArgs
    {
        public string Key { get; set; }

        public Activity Sender { get; set; }
    }

    public class AppSingleInstance
    {
        private static AppSingleInstance instance = null;
        private static object lockObj = new Object();
        /// <summary>
        /// Double-checked locking: the lock is taken only while no instance exists, and the second
        /// check stops two racing threads from both creating one.
        /// </summary>
        public static AppSingleInstance GetInstance()
        {
            if (instance == null)
            {
                lock (lockObj)
                {
                    if (instance == null)
                    {
                        instance = new AppSingleInstance();
                    }
                }
            }

            return instance;
        }

        public event AppSingleEventHandler OnEventStart;

        public event AppSingleEventHandler ChangeTabToSd;

        public void ActiveEvent(Activity sender)
        {
            if (OnEventStart != null)
            {
                OnEventStart(new AppSinleEventArgs() { Sender = sender });
            }
        }

        public void ActiveChangeTabEvent(Activity sender)
        {
            if (ChangeTabToSd != null)
            {
                ChangeTabToSd(new AppSinleEventArgs() { Sender = sender });
            }
        }
    }
}
