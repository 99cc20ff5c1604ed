/*
 * Wraps a Java object that implements the Java handler interface. The interface declares no
 * methods here, so the wrapper handles only type checking and lifetime. ITalnenexHandlerInvoker
 * rejects handles of the wrong Java type in Validate before the base constructor accepts them. It
 * keeps a global reference to the object's class for ThresholdClass and releases that reference in
 * Dispose.
 */
using System;
using Android.Runtime;

namespace Com.Jalvabex.Talnenex.Sdk.Api.Share {

	[Register ("com/jalvabex/talnenex/sdk/api/share/ITalnenexHandler", "", "Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexHandlerInvoker")]
	public partial interface ITalnenexHandler : IJavaObject {
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalvabex.talnenex.sdk.api.share']/interface[@name='ITalnenexHandler']"
	[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/api/share/ITalnenexHandler", DoNotGenerateAcw=true)]
	internal class ITalnenexHandlerInvoker : global::Java.Lang.Object, global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexHandler {

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/jalvabex/talnenex/sdk/api/share/ITalnenexHandler");
		IntPtr class_ref;

		public static new ITalnenexHandler GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexHandler> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.jalvabex.talnenex.sdk.api.share.ITalnenexHandler"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deleting only a non-zero reference and then zeroing the field makes repeated Dispose
			// calls harmless.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs inside the base call, so a mismatched handle throws before a class
		/// reference is taken; the local class reference is deleted once the global copy exists.
		/// </summary>
		public ITalnenexHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}


		
		protected override Type ThresholdType {
			get { return typeof (ITalnenexHandlerInvoker); }
		}
	}
}
