using System;
using Android.Runtime;

namespace Com.Baidu.Location
{
	public partial class GeofenceClient {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.baidu.location']/class[@name='GeofenceClient']/interface[@name='GeofenceClient.OnAddBDGeofencesResultListener']"
	[Register ("com/baidu/location/GeofenceClient$OnAddBDGeofencesResultListener", "", "Com.Baidu.Location.GeofenceClient/IOnAddBDGeofencesResultListenerInvoker")]
	public partial interface IOnAddBDGeofencesResultListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.location']/class[@name='GeofenceClient']/interface[@name='GeofenceClient.OnAddBDGeofencesResultListener']/method[@name='onAddBDGeofencesResult' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("onAddBDGeofencesResult", "(ILjava/lang/String;)V", "GetOnAddBDGeofencesResult_ILjava_lang_String_Handler:Com.Baidu.Location.GeofenceClient/IOnAddBDGeofencesResultListenerInvoker, SELVADEX.BindLibBDLoc.Droid")]
		void OnAddBDGeofencesResult (int p0, string p1);
		
	}
	}
}
