/*
 * Turns the removal-result callback into a .NET event. The Java peer is created in the constructor
 * and the sender is kept for handler calls. The int and the array reference are placed in
 * RemoveBDGeofencesResultEventArgs without copying, so a handler that edits the array edits the
 * one the callback received. __IsEmpty reports a missing handler.
 */
using System;
using Android.Runtime;

namespace Com.Baidu.Location {
    public partial class GeofenceClient {
        [global::Android.Runtime.Register("mono/com/baidu/location/GeofenceClient_OnRemoveBDGeofencesResultListenerImplementor")]
        internal sealed partial class IOnRemoveBDGeofencesResultListenerImplementor : global::Java.Lang.Object, IOnRemoveBDGeofencesResultListener {
            /// <summary>
            /// Sender handed to Handler on each callback.
            /// </summary>
            object sender;

            public IOnRemoveBDGeofencesResultListenerImplementor(object sender) : base(
                global::Android.Runtime.JNIEnv.StartCreateInstance("mono/com/baidu/location/GeofenceClient_OnRemoveBDGeofencesResultListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef) {
                global::Android.Runtime.JNIEnv.FinishCreateInstance(((global::Java.Lang.Object) this).Handle, "()V");
                this.sender = sender;
            }

            public EventHandler<RemoveBDGeofencesResultEventArgs> Handler;

            public void OnRemoveBDGeofencesByRequestIdsResult(int p0, string[] p1) {
                // Takes Handler once into a local before testing it, so the check and the call see
                // the same delegate.
                EventHandler<RemoveBDGeofencesResultEventArgs> __h = Handler;
                if (__h != null) {
                    __h(this.sender, new RemoveBDGeofencesResultEventArgs(p0, p1));
                }
            }

            /// <summary>
            /// True only when no handler is attached.
            /// </summary>
            internal static bool __IsEmpty(IOnRemoveBDGeofencesResultListenerImplementor value) {
                return value.Handler == null;
            }
        }
    }
}
