/*
 * Declares C# interfaces that mirror three Java interfaces of the com/baidu/location package, so
 * .NET code can call them or implement them through Android's Java interop. Every member carries a
 * Register attribute. The attribute gives the Java method name, its JNI signature and a handler on
 * an invoker class in the SELVADEX.BindLibBDLoc.Droid assembly, which the runtime uses to route
 * calls across the boundary.
 */
using System;
using Android.Runtime;
using Android.Content;
using Android.OS;

namespace Com.Baidu.Location
{
	[global::Android.Runtime.Register ("com/baidu/location/BDGeofence", "", "Com.Baidu.Location.IBDGeofenceInvoker")]
	public interface IBDGeofence : IJavaObject
	{
		string GeofenceId {
			// The attribute sits on the getter because Java exposes getGeofenceId as a method,
			// with signature ()Ljava/lang/String; meaning no arguments and a String result.
			[global::Android.Runtime.Register ("getGeofenceId", "()Ljava/lang/String;", "GetGetGeofenceIdHandler:Com.Baidu.Location.IBDGeofenceInvoker, SELVADEX.BindLibBDLoc.Droid")]
			get;
		}

	}

	[global::Android.Runtime.Register ("com/baidu/location/BDLocationListener", "", "Com.Baidu.Location.IBDLocationListenerInvoker")]
	public interface IBDLocationListener : IJavaObject
	{


		/// <summary>
		/// The signature (Lcom/baidu/location/BDLocation;)V means one BDLocation argument and a
		/// void return, so implementers receive the location through this callback.
		/// </summary>
		[global::Android.Runtime.Register ("onReceiveLocation", "(Lcom/baidu/location/BDLocation;)V", "GetOnReceiveLocation_Lcom_baidu_location_BDLocation_Handler:Com.Baidu.Location.IBDLocationListenerInvoker, SELVADEX.BindLibBDLoc.Droid")]
		void OnReceiveLocation (global::Com.Baidu.Location.BDLocation p0);
	}
	[global::Android.Runtime.Register ("com/baidu/location/LLSInterface", "", "Com.Baidu.Location.ILLSInterfaceInvoker")]
	public interface ILLSInterface : IJavaObject
	{

		/// <summary>
		/// ()D marks a Java double return, matching the C# double.
		/// </summary>
		double Version {
			[global::Android.Runtime.Register ("getVersion", "()D", "GetGetVersionHandler:Com.Baidu.Location.ILLSInterfaceInvoker, SELVADEX.BindLibBDLoc.Droid")]
			get;
		}

		[global::Android.Runtime.Register ("onBind", "(Landroid/content/Intent;)Landroid/os/IBinder;", "GetOnBind_Landroid_content_Intent_Handler:Com.Baidu.Location.ILLSInterfaceInvoker, SELVADEX.BindLibBDLoc.Droid")]
		global::Android.OS.IBinder OnBind (global::Android.Content.Intent p0);

		[global::Android.Runtime.Register ("onCreate", "(Landroid/content/Context;)V", "GetOnCreate_Landroid_content_Context_Handler:Com.Baidu.Location.ILLSInterfaceInvoker, SELVADEX.BindLibBDLoc.Droid")]
		void OnCreate (global::Android.Content.Context p0);

		[global::Android.Runtime.Register ("onDestroy", "()V", "GetOnDestroyHandler:Com.Baidu.Location.ILLSInterfaceInvoker, SELVADEX.BindLibBDLoc.Droid")]
		void OnDestroy ();

		[global::Android.Runtime.Register ("onStartCommand", "(Landroid/content/Intent;II)I", "GetOnStartCommand_Landroid_content_Intent_IIHandler:Com.Baidu.Location.ILLSInterfaceInvoker, SELVADEX.BindLibBDLoc.Droid")]
		int OnStartCommand (global::Android.Content.Intent p0, int p1, int p2);

		/// <summary>
		/// Z is the JNI code for a Java boolean return.
		/// </summary>
		[global::Android.Runtime.Register ("onUnBind", "(Landroid/content/Intent;)Z", "GetOnUnBind_Landroid_content_Intent_Handler:Com.Baidu.Location.ILLSInterfaceInvoker, SELVADEX.BindLibBDLoc.Droid")]
		bool OnUnBind (global::Android.Content.Intent p0);

	}
}
