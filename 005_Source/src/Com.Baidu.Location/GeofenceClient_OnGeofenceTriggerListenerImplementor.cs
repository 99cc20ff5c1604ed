/*
 * Turns the two trigger-listener callbacks into separate .NET handler fields. The constructor
 * creates the Java peer and stores the sender. Each callback copies its own handler field once
 * and, if it is set, raises it with the sender and the string wrapped in event args. The two
 * fields are independent, so one can be set while the other is null. __IsEmpty is true only when
 * both are null.
 */
using Android.Runtime;

namespace Com.Baidu.Location {
    public partial class GeofenceClient {
        [global::Android.Runtime.Register("mono/com/baidu/location/GeofenceClient_OnGeofenceTriggerListenerImplementor")]
        internal sealed partial class IOnGeofenceTriggerListenerImplementor : global::Java.Lang.Object, IOnGeofenceTriggerListener {
            /// <summary>
            /// Sender passed to both handlers, fixed at construction.
            /// </summary>
            object sender;

            public IOnGeofenceTriggerListenerImplementor(object sender) :
                base(
                    global::Android.Runtime.JNIEnv.StartCreateInstance("mono/com/baidu/location/GeofenceClient_OnGeofenceTriggerListenerImplementor", "()V"),
                    JniHandleOwnership.TransferLocalRef
                ) {
                global::Android.Runtime.JNIEnv.FinishCreateInstance(((global::Java.Lang.Object) this).Handle, "()V");
                this.sender = sender;
            }

            public global::System.EventHandler<GeofenceExitEventArgs> OnGeofenceExitHandler;
            public global::System.EventHandler<GeofenceTriggerEventArgs> OnGeofenceTriggerHandler;

            public void OnGeofenceExit(string p0) {
                // Local copy of the exit handler; with no handler, the callback does nothing.
                var __h = OnGeofenceExitHandler;			if (__h != null)
                    __h(this.sender, new GeofenceExitEventArgs(p0));
            }

            public void OnGeofenceTrigger(string p0) {
                // Local copy of the trigger handler; with no handler, the callback does nothing.
                var __h = OnGeofenceTriggerHandler;			if (__h != null)
                    __h(this.sender, new GeofenceTriggerEventArgs(p0));
            }

            /// <summary>
            /// False as long as either handler is attached; true only when both are null.
            /// </summary>
            internal static bool __IsEmpty(IOnGeofenceTriggerListenerImplementor value) {
                return value.OnGeofenceExitHandler == null && value.OnGeofenceTriggerHandler == null;
            }
        }
    }
}
