/*
 * Turns the add-result callback into a .NET event. The constructor creates a matching Java peer
 * through its no-argument constructor and keeps the sender. Each OnAddBDGeofencesResult then
 * reaches Handler with that sender and the int and string wrapped in
 * AddBDGeofencesResultEventArgs. __IsEmpty reports whether any handler is attached.
 */
using Android.Runtime;

namespace Com.Baidu.Location
{
	public partial class GeofenceClient
	{
		[global::Android.Runtime.Register("mono/com/baidu/location/GeofenceClient_OnAddBDGeofencesResultListenerImplementor")]
		internal sealed partial class IOnAddBDGeofencesResultListenerImplementor
		: global::Java.Lang.Object,
			IOnAddBDGeofencesResultListener
		{
			/// <summary>
			/// The object passed as sender to every handler call, fixed at construction.
			/// </summary>
			object sender;

			/// <summary>
			/// The base takes the local reference from StartCreateInstance, and then
			/// FinishCreateInstance runs the Java no-argument constructor on it.
			/// </summary>
			public IOnAddBDGeofencesResultListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/baidu/location/GeofenceClient_OnAddBDGeofencesResultListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			public global::System.EventHandler<AddBDGeofencesResultEventArgs> Handler;

			public void OnAddBDGeofencesResult (int p0, string p1)
			{
				// Copies Handler into a local once, so it cannot become null between the check and
				// the call.
				var __h = Handler;
				if (__h != null)
					__h (this.sender, new AddBDGeofencesResultEventArgs (p0, p1));
			}

			/// <summary>
			/// True only when Handler is null, meaning callbacks are dropped.
			/// </summary>
			internal static bool __IsEmpty (IOnAddBDGeofencesResultListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
	}
}
